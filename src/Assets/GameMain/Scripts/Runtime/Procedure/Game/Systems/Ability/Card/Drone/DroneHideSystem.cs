/*
 * Counts down each hiding drone's timer every frame by the unscaled delta. In Cleanup it destroys
 * drones whose timer has gone below zero and plays a deactivation sound for each one.
 */
using Entitas;

public sealed class DroneHideSystem : IExecuteSystem, ICleanupSystem
{
    private readonly ITimeService timeService;
    private readonly IGroup<AbilityEntity> drones;
    private readonly SoundService soundService;

    public DroneHideSystem(Contexts contexts, Services services)
    {
        timeService = services.TimeService;
        soundService = services.SoundService;
        drones = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.DroneElement, AbilityMatcher.DroneHide));
    }

    public void Execute()
    {
        foreach (AbilityEntity drone in drones)
        {
            drone.droneHide.time -= timeService.DeltaTime();
        }
    }

    public void Cleanup()
    {
        // Iterates a snapshot of the group, so the loop is unaffected if entities leave it.
        foreach (AbilityEntity drone in drones.GetEntities())
        {
            // Only a strictly negative timer destroys the drone; exactly zero waits one more
            // frame.
            if (drone.droneHide.time < 0)
            {
                drone.isDestroyed = true;
                soundService.PlaySoundAbility("drone_deactivated", drone);
            }
        }
    }
}
