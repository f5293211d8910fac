/*
 * When a car becomes offscreen, destroys every speed effector whose handler is that car, so no
 * effector keeps acting on it.
 */
using Entitas;
using System.Collections.Generic;

public sealed class MotionSpeedEffectorsOffscreenDestroySystem : ReactiveSystem<CarEntity>
{
    private readonly IGroup<MotionEntity> speedEffectors;

    private readonly List<MotionEntity> speedEffectorsBuffer;

    public MotionSpeedEffectorsOffscreenDestroySystem(Contexts contexts, Services services)
        : base(contexts.car)
    {
        speedEffectors = contexts.motion.GetGroup(MotionMatcher.AllOf(MotionMatcher.SpeedEffector, MotionMatcher.Handler));
        speedEffectorsBuffer = new List<MotionEntity>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        // A collector built from a bare matcher fires on addition, which is the Entitas default.
        return context.CreateCollector(CarMatcher.Offscreen);
    }

    protected override bool Filter(CarEntity entity)
    {
        return entity.hasCar && entity.isOffscreen;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        foreach (CarEntity carEntity in entities) {
            // Copying into a buffer lets effectors be destroyed while the loop runs.
            foreach (MotionEntity speedEffector in speedEffectors.GetEntities(speedEffectorsBuffer))
            {
                // An effector belongs to the car only if its handler is that same entity object.
                if ((object)speedEffector.handler.value == carEntity)
                {
                    speedEffector.Destroy();
                }
            }
        }
    }
}
