/*
 * Each frame, steers launched hooks that have a view and ends their launch past the fire distance.
 * The hook is turned to face the forward car selected from its owner, or to the right when none is
 * found. Once it is farther than fireDistance from the owner while still in FreeFlight, it
 * switches to EmptyReel and clears HarpoonLaunch, which lets HarpoonReelSystem take it.
 */
using System;
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class HarpoonLaunchSystem : IExecuteSystem {
    private readonly IGroup<AbilityEntity> launchingHarpoons;
    private readonly List<AbilityEntity> launchingHarpoonsBuffer;

    private readonly Contexts contexts;

    public HarpoonLaunchSystem(Contexts contexts, Services services) {
        launchingHarpoons = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.HarpoonHookState, AbilityMatcher.Handler, AbilityMatcher.HarpoonHook, AbilityMatcher.HarpoonLaunch));
        launchingHarpoonsBuffer = new List<AbilityEntity>();
        this.contexts = contexts;
    }

    public void Execute() {
        foreach (AbilityEntity harpoon in launchingHarpoons.GetEntities(launchingHarpoonsBuffer)) {
            if (harpoon.isHarpoonLaunch && harpoon.hasView) {
                var targetSelector = new ForwardCarSelector(harpoon.handler.value, contexts, Array.Empty<CardType>());
                CarEntity targetCar = targetSelector.GetCar(CardType.Harpoon);
                Vector3 targetPosition = targetCar == null ? Vector3.right : targetCar.bodyPosition.value.GetPosition() - harpoon.view.value.Transform.position;
                // LookRotation with forward along z and the aim as up turns the hook in the 2D
                // plane so its up axis points at the target.
                harpoon.view.value.Transform.rotation = Quaternion.LookRotation(Vector3.forward, targetPosition);
                float distance = (harpoon.view.value.Transform.position - harpoon.handler.value.position.value).magnitude;
                if (distance > harpoon.harpoonHook.info.fireDistance && harpoon.harpoonHookState.value == HarpoonHookState.FreeFlight) {
                    harpoon.ReplaceHarpoonHookState(HarpoonHookState.EmptyReel);
                    harpoon.isHarpoonLaunch = false;
                }
            }
        }
    }
}
