/// <summary>
/// Informs every global card-removal listener in the motion context when any entity loses its Card
/// component. Listener entities are found through the MotionAnyCardRemovedListener group, and each
/// listener receives only the entity that lost the card.
/// </summary>
public sealed class MotionAnyCardRemovedEventSystem : Entitas.ReactiveSystem<MotionEntity> {
    private readonly Entitas.IGroup<MotionEntity> _listeners;
    private readonly System.Collections.Generic.List<MotionEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IMotionAnyCardRemovedListener> _listenerBuffer;
    public MotionAnyCardRemovedEventSystem(Contexts contexts) : base(contexts.motion) {
        _listeners = contexts.motion.GetGroup(MotionMatcher.MotionAnyCardRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<MotionEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IMotionAnyCardRemovedListener>();
    }
    protected override Entitas.ICollector<MotionEntity> GetTrigger(Entitas.IContext<MotionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MotionEntity>(context, new Entitas.TriggerOnEvent<MotionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<MotionEntity>(MotionMatcher.Card)});
    }
    protected override bool Filter(MotionEntity entity) {
        // Only the card's absence is rechecked; an entity that got a card back before this run is
        // skipped.
        return !entity.hasCard;
    }
    protected override void Execute(System.Collections.Generic.List<MotionEntity> entities) {
        foreach (MotionEntity e in entities) {
            // The listener entities are re-read into the shared buffer for each removed entity, so
            // an entity that starts or stops listening during a callback is seen from the next
            // removed entity on.
            foreach (MotionEntity listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.motionAnyCardRemovedListener.value);
                foreach (IMotionAnyCardRemovedListener listener in _listenerBuffer) {
                    listener.OnAnyCardRemoved(e);
                }
            }
        }
    }
}
