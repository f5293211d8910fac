/// <summary>
/// Broadcasts card changes in the motion context to global listeners. When any entity gains or
/// replaces a Card component, every listener on every entity that carries MotionAnyCardListener is
/// called with the changed entity and its card type. The listener entities come from a group
/// fetched once in the constructor, which the context keeps current.
/// </summary>
public sealed class MotionAnyCardEventSystem : Entitas.ReactiveSystem<MotionEntity> {
    private readonly Entitas.IGroup<MotionEntity> _listeners;
    private readonly System.Collections.Generic.List<MotionEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IMotionAnyCardListener> _listenerBuffer;
    public MotionAnyCardEventSystem(Contexts contexts) : base(contexts.motion) {
        _listeners = contexts.motion.GetGroup(MotionMatcher.MotionAnyCardListener);
        _entityBuffer = new System.Collections.Generic.List<MotionEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IMotionAnyCardListener>();
    }
    protected override Entitas.ICollector<MotionEntity> GetTrigger(Entitas.IContext<MotionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MotionEntity>(context, new Entitas.TriggerOnEvent<MotionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<MotionEntity>(MotionMatcher.Card)});
    }
    protected override bool Filter(MotionEntity entity) {
        // There is no listener check here, because the listeners live on other entities; if the
        // listener group is empty, Execute simply makes no calls.
        return entity.hasCard;
    }
    protected override void Execute(System.Collections.Generic.List<MotionEntity> entities) {
        foreach (MotionEntity e in entities) {
            CardComponent component = e.card;
            // The group is copied into _entityBuffer for each changed entity. With 2 changed
            // entities and 3 listener entities that hold 2 listeners each, OnAnyCard runs 2 × 3 ×
            // 2 = 12 times.
            foreach (MotionEntity listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.motionAnyCardListener.value);
                foreach (IMotionAnyCardListener listener in _listenerBuffer) {
                    listener.OnAnyCard(e, component.type);
                }
            }
        }
    }
}
