/// <summary>
/// Tells the removal listeners on a motion entity that its TimeScale component is gone, passing the
/// entity alone.
/// </summary>
public sealed class MotionTimeScaleRemovedEventSystem : Entitas.ReactiveSystem<MotionEntity> {
    private readonly System.Collections.Generic.List<IMotionTimeScaleRemovedListener> _listenerBuffer;
    public MotionTimeScaleRemovedEventSystem(Contexts contexts) : base(contexts.motion) {
        _listenerBuffer = new System.Collections.Generic.List<IMotionTimeScaleRemovedListener>();
    }
    protected override Entitas.ICollector<MotionEntity> GetTrigger(Entitas.IContext<MotionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MotionEntity>(context, new Entitas.TriggerOnEvent<MotionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<MotionEntity>(MotionMatcher.TimeScale)});
    }
    protected override bool Filter(MotionEntity entity) {
        // The negated check means an entity whose TimeScale was restored before this run is not
        // reported as removed.
        return !entity.hasTimeScale && entity.hasMotionTimeScaleRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<MotionEntity> entities) {
        foreach (MotionEntity e in entities) {
            _listenerBuffer.Clear();
            // Listeners are taken from the entity's own MotionTimeScaleRemovedListener component,
            // not from a context-wide group.
            _listenerBuffer.AddRange(e.motionTimeScaleRemovedListener.value);
            foreach (IMotionTimeScaleRemovedListener listener in _listenerBuffer) {
                listener.OnTimeScaleRemoved(e);
            }
        }
    }
}
