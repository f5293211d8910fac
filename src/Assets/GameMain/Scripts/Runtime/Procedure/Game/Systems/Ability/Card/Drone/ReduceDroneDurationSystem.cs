/*
 * Counts down DroneDuration by the unscaled delta and removes it in Cleanup once it goes negative.
 * The removal drops the drone out of DroneTargetSystem's group, and its Removed event fires.
 */
using Entitas;

public sealed class ReduceDroneDurationSystem : IExecuteSystem, ICleanupSystem
{
    private readonly AbilityContext abilityContext;
    private readonly ITimeService timeService;
    private readonly IGroup<AbilityEntity> droneDurations;

    public ReduceDroneDurationSystem(Contexts contexts, Services services)
    {
        abilityContext = contexts.ability;
        timeService = services.TimeService;
        droneDurations = abilityContext.GetGroup(AbilityMatcher.DroneDuration);
    }

    public void Execute()
    {
        foreach (var entity in droneDurations)
        {
            entity.droneDuration.time -= timeService.DeltaTime();
        }
    }

    public void Cleanup()
    {
        // Snapshot, because removing DroneDuration takes the entity out of the group.
        foreach (var entity in droneDurations.GetEntities())
        {
            if (entity.droneDuration.time < 0)
            {
                entity.RemoveDroneDuration();
            }
        }
    }
}
