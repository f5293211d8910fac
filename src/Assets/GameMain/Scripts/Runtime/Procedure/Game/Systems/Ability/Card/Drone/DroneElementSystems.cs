/*
 * Runs the drone systems in a fixed order: launch countdown, retargeting, hide countdown, then the
 * active duration countdown.
 */
using Entitas;

public sealed class DroneElementSystems : Feature
{
    public DroneElementSystems(Contexts contexts, Services services)
    {
        Add(new DroneLaunchSystem(contexts, services));
        Add(new DroneTargetSystem(contexts, services));
        Add(new DroneHideSystem(contexts, services));
        Add(new ReduceDroneDurationSystem(contexts, services));
    }
}
