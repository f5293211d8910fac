/*
 * Each frame, aims every drone that has a target selector and a running duration at the car its
 * selector returns for the drone's card type. The target sound plays only when a target is first
 * set or changes.
 */
using Entitas;

public sealed class DroneTargetSystem : IExecuteSystem
{
    private readonly IGroup<AbilityEntity> drones;
    private readonly SoundService soundService;

    public DroneTargetSystem(Contexts contexts, Services services)
    {
        drones = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.TargetSelector, AbilityMatcher.DroneDuration));
        soundService = services.SoundService;
    }

    public void Execute()
    {
        foreach (var drone in drones)
        {
            // Card is not in the group's matcher, so every drone here must already have one.
            var wastedCar = drone.targetSelector.value.GetCar(drone.card.type);
            if (drone.hasTarget)
            {
                // Comparing first avoids replacing Target and replaying the sound every frame
                // while the chosen car stays the same.
                if (drone.target.value != wastedCar)
                {
                    drone.ReplaceTarget(wastedCar);
                    soundService.PlaySound("drone_set_target");
                }
            }
            else
            {
                drone.AddTarget(wastedCar);
                soundService.PlaySound("drone_set_target");
            }
        }
    }
}
