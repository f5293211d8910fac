/*
 * Counts down each vfx's time-to-destroy by the frame delta, and flags the vfx destroyed once the
 * value is zero or less.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UiVfxTimeToDestroySystem : IExecuteSystem {
    private readonly ITimeService timeService;

    private readonly IGroup<UiEntity> timedVfx;
    private readonly List<UiEntity> timedVfxBuffer;

    public UiVfxTimeToDestroySystem(Contexts contexts, Services services) {
        timeService = services.TimeService;
        // Leaving out Destroyed keeps flagged entities from being counted down again before they
        // are removed.
        timedVfx = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.UiVfxTimeToDestroy).NoneOf(UiMatcher.Destroyed));
        timedVfxBuffer = new List<UiEntity>();
    }

    public void Execute() {
        float deltaTime = timeService.DeltaTime();
        foreach (UiEntity entity in timedVfx.GetEntities(timedVfxBuffer)) {
            // A vfx with 0.05 left and a delta of 0.1 reaches -0.05 and is destroyed in this
            // frame.
            entity.ReplaceUiVfxTimeToDestroy(entity.uiVfxTimeToDestroy.value - deltaTime);
            if (entity.uiVfxTimeToDestroy.value <= 0) {
                entity.isDestroyed = true;
            }
        }
    }
}
