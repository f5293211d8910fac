/*
 * Advances every non-destroyed body effector each fixed step by the time service's fixed delta. An
 * effector whose FixedUpdate returns true is flagged Destroyed, and its Stop then runs in
 * BodyEffectorStopSystem if it has a Handler. On teardown, every remaining effector is stopped and
 * flagged Destroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BodyEffectorsUpdateSystem : IExecuteSystem, ITearDownSystem {
 
    readonly IGroup<MotionEntity> effectors;
    readonly List<MotionEntity> effectorsBuffer;
    readonly ITimeService timeService;
 
    public BodyEffectorsUpdateSystem(Contexts contexts, Services services) {
        effectors = contexts.motion.GetGroup(MotionMatcher.AllOf(MotionMatcher.BodyEffector)
                                                          .NoneOf(MotionMatcher.Destroyed));
        effectorsBuffer = new List<MotionEntity>();
        timeService = services.TimeService;
    }
 
    public void Execute() {
        float secondsPassed = timeService.FixedDeltaTime();
        foreach (MotionEntity e in effectors.GetEntities(effectorsBuffer)) {
            if (e.bodyEffector.value.FixedUpdate(secondsPassed)) {
                e.isDestroyed = true;
            }
        }
    }
 
    public void TearDown() {
        // A buffered copy is iterated because flagging Destroyed removes entities from the group
        // during the loop.
        foreach (MotionEntity e in effectors.GetEntities(effectorsBuffer)) {
            e.bodyEffector.value.Stop();
            e.isDestroyed = true;
        }
    }
 
}
