/*
 * Calls Stop on the body effector of each motion entity that gets the Destroyed flag while it has
 * both BodyEffector and Handler. Effectors that finish in BodyEffectorsUpdateSystem are only
 * flagged there, so their Stop happens here. Those already stopped by BodyEffectorsLimitSystem or
 * by a teardown get Stop again here.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BodyEffectorStopSystem : ReactiveSystem<MotionEntity> {

    readonly IGroup<MotionEntity> effectorsWithHandler;

    public BodyEffectorStopSystem(Contexts contexts, Services services) : base(contexts.motion) {
        effectorsWithHandler = contexts.motion.GetGroup(MotionMatcher.AllOf(MotionMatcher.BodyEffector,
                                                                            MotionMatcher.Handler)
                                                                    .NoneOf(MotionMatcher.Destroyed));
    }

    protected override ICollector<MotionEntity> GetTrigger(IContext<MotionEntity> context) {
        return context.CreateCollector(MotionMatcher.Destroyed.Added());
    }

    protected override bool Filter(MotionEntity entity) {
        return entity.hasBodyEffector && entity.hasHandler && entity.isDestroyed;
    }

    protected override void Execute(List<MotionEntity> entities) {
        foreach (MotionEntity e in entities) {
            e.bodyEffector.value.Stop();
        }
    }

}
