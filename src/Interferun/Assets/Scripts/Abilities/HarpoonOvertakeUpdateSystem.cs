/*
 * Each frame, checks connected hooks against how far their target car is ahead of the owner along
 * x. If the gap falls below overtakeOffset, the hook detaches and both hook and holder are
 * destroyed. Above breakingDistance, it detaches and switches to EmptyReel to be reeled in.
 * Example with an offset of 0.5 and a breaking distance of 8: a gap of 0.3 destroys, 9 reels, and
 * 4 leaves the hook attached.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HarpoonOvertakeUpdateSystem : IExecuteSystem {
    private readonly IGroup<AbilityEntity> connectedHarpoons;
    private readonly List<AbilityEntity> connectedHarpoonsBuffer;

    private readonly CarsMotionService carsMotionService;
    private readonly SoundService soundService;

    public HarpoonOvertakeUpdateSystem(Contexts contexts, Services services) {
        connectedHarpoons = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.HarpoonHook, AbilityMatcher.Target, AbilityMatcher.Handler, AbilityMatcher.HarpoonHookState, AbilityMatcher.AbilityHandler).NoneOf(AbilityMatcher.Destroyed));
        connectedHarpoonsBuffer = new List<AbilityEntity>();
        carsMotionService = services.CarsMotionService;
        soundService = services.SoundService;
    }

    public void Execute() {
        foreach (AbilityEntity harpoon in connectedHarpoons.GetEntities(connectedHarpoonsBuffer)) {
            float longitudinalSpeed;
            // Target x minus owner x, so the value goes negative once the owner passes the target.
            longitudinalSpeed = harpoon.target.value.bodyPosition.value.GetPosition().x - harpoon.handler.value.bodyPosition.value.GetPosition().x;
            if (longitudinalSpeed < harpoon.harpoonHook.info.overtakeOffset) {
                RemoveTarget(harpoon);
                harpoon.isDestroyed = true;
                harpoon.abilityHandler.value.isDestroyed = true;
            }
            else if (longitudinalSpeed > harpoon.harpoonHook.info.breakingDistance) {
                RemoveTarget(harpoon);
                harpoon.ReplaceHarpoonHookState(HarpoonHookState.EmptyReel);
            }
        }
    }

    /// <summary>
    /// Effectors are removed from both cars before Target is removed, since both calls read
    /// harpoon.target.
    /// </summary>
    private void RemoveTarget(AbilityEntity harpoon) {
        soundService.PlaySound("harpoon_detach");
        carsMotionService.RemoveSpeedEffectorsFromCar(harpoon.target.value, CardType.Harpoon);
        carsMotionService.RemoveSpeedEffectorsFromCar(harpoon.handler.value, CardType.Harpoon);
        harpoon.RemoveTarget();
    }
}
