/// <summary>
/// Sends a motion entity's new position to the position listeners stored on that entity whenever
/// its Position component is added or replaced. The listeners are copied into a shared buffer
/// before they are called.
/// </summary>
public sealed class MotionPositionEventSystem : Entitas.ReactiveSystem<MotionEntity> {
    private readonly System.Collections.Generic.List<IMotionPositionListener> _listenerBuffer;
    public MotionPositionEventSystem(Contexts contexts) : base(contexts.motion) {
        _listenerBuffer = new System.Collections.Generic.List<IMotionPositionListener>();
    }
    protected override Entitas.ICollector<MotionEntity> GetTrigger(Entitas.IContext<MotionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MotionEntity>(context, new Entitas.TriggerOnEvent<MotionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<MotionEntity>(MotionMatcher.Position)});
    }
    protected override bool Filter(MotionEntity entity) {
        // Several position changes before one run collapse into a single notification that carries
        // the latest value, since each entity is collected only once.
        return entity.hasPosition && entity.hasMotionPositionListener;
    }
    protected override void Execute(System.Collections.Generic.List<MotionEntity> entities) {
        foreach (MotionEntity e in entities) {
            PositionComponent component = e.position;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.motionPositionListener.value);
            foreach (IMotionPositionListener listener in _listenerBuffer) {
                listener.OnPosition(e, component.value);
            }
        }
    }
}
