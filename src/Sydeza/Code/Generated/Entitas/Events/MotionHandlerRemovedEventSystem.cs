/// <summary>
/// Calls the handler-removal listeners attached to a motion entity once its Handler component has
/// been removed, passing only the entity.
/// </summary>
public sealed class MotionHandlerRemovedEventSystem : Entitas.ReactiveSystem<MotionEntity> {
    private readonly System.Collections.Generic.List<IMotionHandlerRemovedListener> _listenerBuffer;
    public MotionHandlerRemovedEventSystem(Contexts contexts) : base(contexts.motion) {
        _listenerBuffer = new System.Collections.Generic.List<IMotionHandlerRemovedListener>();
    }
    protected override Entitas.ICollector<MotionEntity> GetTrigger(Entitas.IContext<MotionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MotionEntity>(context, new Entitas.TriggerOnEvent<MotionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<MotionEntity>(MotionMatcher.Handler)});
    }
    protected override bool Filter(MotionEntity entity) {
        // Skips entities whose Handler is present again at run time and entities that lack a
        // MotionHandlerRemovedListener component.
        return !entity.hasHandler && entity.hasMotionHandlerRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<MotionEntity> entities) {
        foreach (MotionEntity e in entities) {
            // The buffer is emptied first because it is reused across entities and across runs.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.motionHandlerRemovedListener.value);
            foreach (IMotionHandlerRemovedListener listener in _listenerBuffer) {
                listener.OnHandlerRemoved(e);
            }
        }
    }
}
