/*
 * Shortens reeling joints over time and finishes the reel. Execute subtracts frame time and lerps
 * the joint distance from its start to zero. Cleanup, later in the frame, destroys hook and holder
 * once the time is below zero.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ReduceHarpoonReelTimeSystem : IExecuteSystem, ICleanupSystem {
    private readonly IGroup<AbilityEntity> launchingHarpoons;
    private readonly List<AbilityEntity> launchingHarpoonsBuffer;
    private readonly ITimeService timeService;

    public ReduceHarpoonReelTimeSystem(Contexts contexts, Services services) {
        launchingHarpoons = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.HarpoonReel, AbilityMatcher.AbilityHandler));
        launchingHarpoonsBuffer = new List<AbilityEntity>();
        timeService = services.TimeService;
    }

    public void Execute() {
        float deltaTime = timeService.DeltaTime();
        foreach (AbilityEntity harpoon in launchingHarpoons) {
            harpoon.harpoonReel.time -= deltaTime;
            float currentTime = harpoon.harpoonHook.info.reelTime - harpoon.harpoonReel.time;
            // Example: a reelTime of 1, a start distance of 6 and 0.25 s elapsed give 4.5.
            // Mathf.Lerp clamps t to 0..1, so the distance stays 0 after the time runs out.
            harpoon.harpoonReel.joint2D.distance = Mathf.Lerp(harpoon.harpoonReel.startDistance, 0f,currentTime / harpoon.harpoonHook.info.reelTime);
        }
    }

    public void Cleanup() {
        foreach (AbilityEntity harpoon in launchingHarpoons.GetEntities(launchingHarpoonsBuffer)) {
            // The check is strictly below zero, so a hook at exactly 0 waits one more frame. The
            // loop uses the buffer because RemoveHarpoonReel drops the hook from the group.
            if (harpoon.harpoonReel.time < 0f) {
                harpoon.RemoveHarpoonReel();
                harpoon.isDestroyed = true;
                harpoon.abilityHandler.value.isDestroyed = true;
            }
        }
    }
}
