/*
 * Each frame, recomputes every grenade's world-space PointTarget from the relative position stored
 * in its GrenadeElement. The target therefore follows CarsMotionService's current
 * relative-to-world mapping rather than staying at the world point fixed at spawn.
 */
using Entitas;
using UnityEngine;

public sealed class GrenadePointTargetUpdateSystem : IExecuteSystem {
    private readonly IGroup<AbilityEntity> grenades;

    private readonly CarsMotionService carsMotionService;

    public GrenadePointTargetUpdateSystem(Contexts contexts, Services services) {
        grenades = contexts.ability.GetGroup(AbilityMatcher.GrenadeElement);
        this.carsMotionService = services.CarsMotionService;
    }

    public void Execute() {
        foreach (AbilityEntity grenade in grenades) {
            Vector3 worldPosition =
                carsMotionService.GetWorldPositionFromRelativePosition(grenade.grenadeElement.targetRelativePosition);
            grenade.ReplacePointTarget(worldPosition);
        }
    }
}
