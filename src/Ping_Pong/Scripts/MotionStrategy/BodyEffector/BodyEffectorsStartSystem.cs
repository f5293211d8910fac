/*
 * Starts a body effector when BodyEffector is set on a motion entity that also has a Handler. The
 * effector's Start receives the entity and the Rigidbody2D found on the root of the handler's
 * body-position object. Nothing here stops older effectors; BodyEffectorsLimitSystem does that for
 * the same trigger.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class BodyEffectorsStartSystem : ReactiveSystem<MotionEntity> {

    public BodyEffectorsStartSystem(Contexts contexts, Services services) : base(contexts.motion) {}
 
    protected override ICollector<MotionEntity> GetTrigger(IContext<MotionEntity> context) {
        return context.CreateCollector(MotionMatcher.BodyEffector);
    }
 
    protected override bool Filter(MotionEntity entity) {
        return entity.hasBodyEffector && entity.hasHandler;
    }
 
    protected override void Execute(List<MotionEntity> entities) {
        foreach (MotionEntity e in entities) {
            Rigidbody2D rigidbody = e.handler.value.bodyPosition.value.GetRoot().GetComponent<Rigidbody2D>();
            e.bodyEffector.value.Start(e, rigidbody);
        }
    }
 
}
