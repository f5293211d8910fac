using System.Collections.Generic;
using Entitas;

/// <summary>
/// Counts down each shielded car's shield time every frame, scaled by the car's optional time
/// scale. In cleanup it removes the Shield once the time drops below zero.
/// </summary>
public sealed class ReduceShieldTimeSystem : IExecuteSystem, ICleanupSystem
{
    readonly CarContext carContext;
    readonly ITimeService timeService;
    readonly IGroup<CarEntity> shieldedCars;
    readonly List<CarEntity> shieldedCarsBuffer;

    public ReduceShieldTimeSystem(Contexts contexts, Services services)
    {
        carContext = contexts.car;
        timeService = services.TimeService;
        shieldedCars = carContext.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Shield));
        shieldedCarsBuffer = new List<CarEntity>();
    }

    public void Execute()
    {
        foreach (var entity in shieldedCars)
        {
            // Time scale defaults to 1; for example, a delta of 0.02 with a scale of 0.5 takes
            // 0.01 off.
            entity.shield.time -= timeService.DeltaTime() * (!entity.hasTimeScale ? 1f : entity.timeScale.value);
        }
    }

    public void Cleanup()
    {
        // Copying into the buffer lets RemoveShield drop entities from the group during the loop;
        // a time of exactly 0 survives one more frame.
        foreach (var entity in shieldedCars.GetEntities(shieldedCarsBuffer))
        {
            if (entity.shield.time < 0)
            {
                entity.RemoveShield();
            }
        }
    }
}
