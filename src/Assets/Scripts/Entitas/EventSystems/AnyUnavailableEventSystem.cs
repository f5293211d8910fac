/// <summary>
/// Broadcasts each card entity that becomes Unavailable to every listener registered on entities in
/// the AnyUnavailableListener group. Collected add events are checked again by Filter, and Execute
/// loops changed entities, then listener entities, then their listeners, so the call count is the
/// product of the three.
/// </summary>
public sealed class AnyUnavailableEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly Entitas.IGroup<CardEntity> _listeners;
    readonly System.Collections.Generic.List<CardEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyUnavailableListener> _listenerBuffer;

    public AnyUnavailableEventSystem(Contexts contexts) : base(contexts.card) {
        _listeners = contexts.card.GetGroup(CardMatcher.AnyUnavailableListener);
        _entityBuffer = new System.Collections.Generic.List<CardEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyUnavailableListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<CardEntity>(CardMatcher.Unavailable));
    }

    protected override bool Filter(CardEntity entity) {
        return entity.isUnavailable;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            // With no entity in the listener group the inner loops do nothing and the collected
            // entities pass through without any call.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyUnavailableListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUnavailable(e);
                }
            }
        }
    }
}
