/*
 * Counts down each delayed vfx's TimeRemaining by the time service's frame delta. At zero or
 * below, the timer is removed and the stored path becomes the entity's Asset.
 */
using System.Collections.Generic;
using Entitas;

// A vfx created with a delay gets its asset when the delay is over.
public sealed class UiVfxAssetDelaySystem : IExecuteSystem {
    private readonly ITimeService timeService;

    private readonly IGroup<UiEntity> delayedVfx;
    private readonly List<UiEntity> delayedVfxBuffer;

    public UiVfxAssetDelaySystem(Contexts contexts, Services services) {
        timeService = services.TimeService;
        delayedVfx = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.UiVfxAssetDelay, UiMatcher.TimeRemaining)
            .NoneOf(UiMatcher.Destroyed));
        delayedVfxBuffer = new List<UiEntity>();
    }

    public void Execute() {
        float deltaTime = timeService.DeltaTime();
        // The buffered snapshot lets the loop remove components, which drops the entity from the
        // group.
        foreach (UiEntity entity in delayedVfx.GetEntities(delayedVfxBuffer)) {
            entity.ReplaceTimeRemaining(entity.timeRemaining.value - deltaTime);
            if (entity.timeRemaining.value <= 0) {
                entity.RemoveTimeRemaining();
                // The Asset is added before the delay component is removed, so the path is read
                // while it still exists.
                entity.AddAsset(entity.uiVfxAssetDelay.assetPath);
                entity.RemoveUiVfxAssetDelay();
            }
        }
    }
}
