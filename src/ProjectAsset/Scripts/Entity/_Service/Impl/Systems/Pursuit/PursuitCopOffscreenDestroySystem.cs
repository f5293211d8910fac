/*
 * Marks non-player cars Destroyed once they are culled, flagged Offscreen and no longer carry a
 * wave number.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitCopOffscreenDestroySystem : ReactiveSystem<CarEntity> {
    public PursuitCopOffscreenDestroySystem(Contexts contexts, Services services) : base(contexts.car) {
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        // Each trigger covers one condition that may become true last, so the car is caught
        // whatever order the three changes arrive in.
        return context.CreateCollector(
            CarMatcher.Culled.Added(),
            CarMatcher.Offscreen.Added(),
            CarMatcher.WaveNumber.Removed());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.isCulled && entity.isOffscreen && !entity.hasWaveNumber && !entity.isPlayer;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            e.isDestroyed = true;
        }
    }
}
