/*
 * Applies car entities' Scale to their view transforms, falling back to unit scale when no Scale
 * is present.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class MultiScaleSystem : MultiReactiveSystem<CarEntity, Contexts> {
    public MultiScaleSystem(Contexts contexts, Services services) : base(contexts) {
    }

    protected override ICollector[] GetTrigger(Contexts contexts) {
        return new ICollector[] {
            contexts.car.CreateCollector(CarMatcher.View.Added(), CarMatcher.Scale.AddedOrRemoved())
        };
    }
    
    protected override bool Filter(CarEntity entity) {
        return entity.hasView;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            e.view.value.Transform.localScale = !e.hasScale ? Vector3.one : e.scale.value;
        }
    }
}
