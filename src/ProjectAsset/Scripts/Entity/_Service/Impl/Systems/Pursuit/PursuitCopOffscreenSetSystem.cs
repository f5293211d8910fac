/*
 * Flags every non-player car that carries a wave number as Offscreen whenever its Car component is
 * added or replaced; PursuitCopOffscreenDestroySystem later destroys such cars once they are
 * culled and have lost the wave number.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitCopOffscreenSetSystem : ReactiveSystem<CarEntity> {
    
    public PursuitCopOffscreenSetSystem(Contexts contexts, Services services) : base(contexts.car) {
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Car);
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasCar && !entity.isPlayer && entity.hasWaveNumber;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            e.isOffscreen = true;
        }
    }
}
