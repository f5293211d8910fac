/*
 * Returns a car to the screen when its Culled tag is removed: it clears the offscreen flag and
 * makes the car a relative camera target.
 */
using Entitas;
using System.Collections.Generic;

public sealed class MotionOffscreenRemoveSystem : ReactiveSystem<CarEntity>
{
    public MotionOffscreenRemoveSystem(Contexts contexts, Services services)
        : base(contexts.car)
    {

    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.Culled.Removed());
    }

    protected override bool Filter(CarEntity entity)
    {
        // Ignores cars that are no longer offscreen or were culled again before this system ran.
        return entity.isOffscreen && !entity.isCulled;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        foreach (CarEntity carEntity in entities)
        {
            carEntity.isOffscreen = false;
            carEntity.AddCameraTarget(CameraTargetComponent.Mode.Relative);
        }
    }
}
