/*
 * Replaces older body effectors on a car with newly set ones. When BodyEffector is set on motion
 * entities with a Handler, every other non-destroyed effector sharing one of those handlers is
 * stopped and flagged Destroyed. The newly collected effectors themselves are kept.
 */
using System.Collections.Generic;
using Entitas;
 
public sealed class BodyEffectorsLimitSystem : ReactiveSystem<MotionEntity> {
 
    readonly IGroup<MotionEntity> effectorsWithHandler;
    readonly List<MotionEntity> effectorsBuffer;
    readonly HashSet<CarEntity> newEffectorsHandlers;
 
    public BodyEffectorsLimitSystem(Contexts contexts, Services services) : base(contexts.motion) {
        effectorsWithHandler = contexts.motion.GetGroup(MotionMatcher.AllOf(MotionMatcher.BodyEffector, MotionMatcher.Handler).NoneOf(MotionMatcher.Destroyed));
        effectorsBuffer = new List<MotionEntity>();
        newEffectorsHandlers = new HashSet<CarEntity>();
    }
 
    protected override ICollector<MotionEntity> GetTrigger(IContext<MotionEntity> context) {
        return context.CreateCollector(MotionMatcher.BodyEffector);
    }
 
    protected override bool Filter(MotionEntity entity) {
        return entity.hasBodyEffector && entity.hasHandler;
    }
 
    protected override void Execute(List<MotionEntity> entities) {
        // The set is reused between runs, so it is cleared before collecting this batch's
        // handlers.
        newEffectorsHandlers.Clear();
        foreach (MotionEntity e in entities) {
            newEffectorsHandlers.Add(e.handler.value);
        }
        foreach (MotionEntity effector in effectorsWithHandler.GetEntities(effectorsBuffer)) {
            // Example: car A gets E2 while E1 runs on A. E1 is in the group but not in the batch,
            // so it is stopped and destroyed, and E2 stays. Two new effectors for one car in the
            // same batch both survive.
            if (newEffectorsHandlers.Contains(effector.handler.value) && !entities.Contains(effector)) {
                effector.bodyEffector.value.Stop();
                effector.isDestroyed = true;
            }
        }
    }
 
}
