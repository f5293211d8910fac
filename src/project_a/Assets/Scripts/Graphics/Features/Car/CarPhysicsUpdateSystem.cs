/*
 * Steps car physics on each execute: the fixed delta time is read once from the time service and
 * passed to CustomFixedUpdate on the physics view of every car entity with CarPhysics, so all cars
 * advance by the same step.
 */
using Entitas;

public sealed class CarPhysicsUpdateSystem : IExecuteSystem
{
    private readonly ITimeService timeService;
    
    private readonly IGroup<CarEntity> physicsUpdateEntities;

    public CarPhysicsUpdateSystem(Contexts contexts, Services services)
    {
        timeService = services.TimeService;
        
        physicsUpdateEntities = contexts.car.GetGroup(CarMatcher.CarPhysics);
    }

    public void Execute()
    {
        var fixedDeltaTime = timeService.FixedDeltaTime();
        
        foreach (var player in physicsUpdateEntities)
        {
            player.carPhysics.value.CustomFixedUpdate(fixedDeltaTime);
        }
    }
}
