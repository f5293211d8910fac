/*
 * Counts down each launching drone's timer by the unscaled delta. Once the timer is negative,
 * Execute gives the drone its active duration and reparents it under the game controller's Game
 * object. Cleanup then removes DroneLaunch in the same frame, so the next Execute does not add
 * DroneDuration a second time.
 */
using Entitas;

public sealed class DroneLaunchSystem : IExecuteSystem, ICleanupSystem
{ 
    private readonly ITimeService timeService;
    private readonly IGroup<AbilityEntity> drones;

    public DroneLaunchSystem(Contexts contexts, Services services)
    {
        timeService = services.TimeService;
        drones = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.DroneElement, AbilityMatcher.DroneLaunch));
    }

    public void Execute()
    {
        foreach (AbilityEntity drone in drones)
        {
            drone.droneLaunch.time -= timeService.DeltaTime();
            if (drone.droneLaunch.time < 0)
            {
                // Adding DroneDuration puts the drone into the groups of DroneTargetSystem, if it
                // has a TargetSelector, and of ReduceDroneDurationSystem.
                drone.AddDroneDuration(drone.droneElement.info.duration);
                drone.ReplaceParent(SingletonMonoBehaviour<GameController>.Instance.Game, true);
            }
        }
    }

    public void Cleanup()
    {
        // Snapshot, because removing DroneLaunch takes the entity out of the group.
        foreach (var drone in drones.GetEntities())
        {
            if (drone.droneLaunch.time < 0)
            {
                drone.RemoveDroneLaunch();
            }
        }
    }
}
