/// <summary>
/// Notifies the listeners on a motion entity of its time scale whenever the TimeScale component is
/// added or replaced; removal is reported by a separate system.
/// </summary>
public sealed class MotionTimeScaleEventSystem : Entitas.ReactiveSystem<MotionEntity> {
    private readonly System.Collections.Generic.List<IMotionTimeScaleListener> _listenerBuffer;
    public MotionTimeScaleEventSystem(Contexts contexts) : base(contexts.motion) {
        _listenerBuffer = new System.Collections.Generic.List<IMotionTimeScaleListener>();
    }
    protected override Entitas.ICollector<MotionEntity> GetTrigger(Entitas.IContext<MotionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MotionEntity>(context, new Entitas.TriggerOnEvent<MotionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<MotionEntity>(MotionMatcher.TimeScale)});
    }
    protected override bool Filter(MotionEntity entity) {
        // Both the component and the listener component must be present when Execute runs;
        // otherwise the entity is ignored.
        return entity.hasTimeScale && entity.hasMotionTimeScaleListener;
    }
    protected override void Execute(System.Collections.Generic.List<MotionEntity> entities) {
        foreach (MotionEntity e in entities) {
            TimeScaleComponent component = e.timeScale;
            _listenerBuffer.Clear();
            // Calling the listeners from the buffer keeps the loop steady if a listener
            // unsubscribes itself inside OnTimeScale.
            _listenerBuffer.AddRange(e.motionTimeScaleListener.value);
            foreach (IMotionTimeScaleListener listener in _listenerBuffer) {
                listener.OnTimeScale(e, component.value);
            }
        }
    }
}
