/*
 * Each frame, releases hooks in the Overtake state whose target car has an ability of any type in
 * the hook's typesReelingHarpoon. Release clears harpoon speed effectors from both cars and drops
 * the target. It then switches the hook to EmptyReel, reparents its view under the game root and
 * plays the detach sound.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HarpoonAbilityUpdateSystem : IExecuteSystem {
    private readonly IGroup<AbilityEntity> connectedHarpoons;
    private readonly List<AbilityEntity> connectedHarpoonsBuffer;

    private readonly CarsAbilityService carsAbilityService;
    private readonly CarsMotionService carsMotionService;
    private readonly SoundService soundService;

    public HarpoonAbilityUpdateSystem(Contexts contexts, Services services) {
        connectedHarpoons = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.HarpoonHook, AbilityMatcher.Target, AbilityMatcher.Handler, AbilityMatcher.HarpoonHookState).NoneOf(AbilityMatcher.Destroyed));
        connectedHarpoonsBuffer = new List<AbilityEntity>();
        carsAbilityService = services.CarsAbilityService;
        carsMotionService = services.CarsMotionService;
        soundService = services.SoundService;
    }

    public void Execute() {
        // Iterates a buffered copy because RemoveTarget takes the hook out of the group mid-loop.
        foreach (AbilityEntity harpoon in connectedHarpoons.GetEntities(connectedHarpoonsBuffer)) {
            if (harpoon.harpoonHookState.value == HarpoonHookState.Overtake) {
                for (int i = 0, count = harpoon.harpoonHook.info.typesReelingHarpoon.Length; i < count; i++) {
                    if (carsAbilityService.GetAbilityByCarHandler(harpoon.target.value, harpoon.harpoonHook.info.typesReelingHarpoon[i]) != null) {
                        carsMotionService.RemoveSpeedEffectorsFromCar(harpoon.target.value, CardType.Harpoon);
                        carsMotionService.RemoveSpeedEffectorsFromCar(harpoon.handler.value, CardType.Harpoon);
                        // Effectors are removed above while Target is still readable. The state is
                        // replaced right after, so HarpoonReelOnTargetRemovedSystem's Overtake
                        // filter no longer matches this hook, and HarpoonReelSystem picks up the
                        // EmptyReel.
                        harpoon.RemoveTarget();
                        harpoon.ReplaceHarpoonHookState(HarpoonHookState.EmptyReel);
                        harpoon.view.value.SetParent(SingletonMonoBehaviour<GameController>.Instance.Game, true);
                        soundService.PlaySound("harpoon_detach");
                        // One matching type is enough; the break ends the search after release.
                        break;
                    }
                }
            }
        }
    }
}
