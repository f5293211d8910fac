/*
 * Each frame, counts down TimeRemaining on car entities by delta time times their TimeScale, or
 * times 1 without one. The component is removed once the value reaches zero or below.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ReduceCarTimeSystem : IExecuteSystem
{
    private readonly IGroup<CarEntity> timedCars;
    private readonly List<CarEntity> timedCarsBuffer;
    private readonly ITimeService timeService;

    public ReduceCarTimeSystem(Contexts contexts, Services services)
    {
        timedCars = contexts.car.GetGroup(CarMatcher.TimeRemaining);
        timedCarsBuffer = new List<CarEntity>();
        timeService = services.TimeService;
    }

    public void Execute()
    {
        var dt = timeService.DeltaTime();
        // Iterates a buffer snapshot, because removing TimeRemaining drops the entity from the
        // group during the loop.
        foreach (var entity in timedCars.GetEntities(timedCarsBuffer))
        {
            // Example: 1.0 remaining, dt 0.02 and scale 2 gives 0.96.
            entity.ReplaceTimeRemaining(entity.timeRemaining.value - (dt * (entity.hasTimeScale ? entity.timeScale.value : 1)));

            if (entity.timeRemaining.value <= 0)
            {
                entity.RemoveTimeRemaining();
            }
        }
    }
}
