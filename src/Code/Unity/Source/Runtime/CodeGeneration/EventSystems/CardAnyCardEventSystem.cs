/// <summary>
/// Sends word of a card component being added to any card entity to every listener on every entity
/// in the listener group, passing the changed entity and its card type. The listeners live on
/// separate entities rather than on the changed card, and the constructor builds the group that
/// finds them once. The constructor also creates the two buffers that Execute reuses on each pass.
/// </summary>
public sealed class CardAnyCardEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly Entitas.IGroup<CardEntity> _listeners;
    readonly System.Collections.Generic.List<CardEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ICardAnyCardListener> _listenerBuffer;

    public CardAnyCardEventSystem(Contexts contexts) : base(contexts.card) {
        _listeners = contexts.card.GetGroup(CardMatcher.CardAnyCardListener);
        _entityBuffer = new System.Collections.Generic.List<CardEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ICardAnyCardListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Added<CardEntity>(CardMatcher.Card));
    }

    protected override bool Filter(CardEntity entity) {
        // The card component may have been removed again before Execute runs; such entities are
        // skipped.
        return entity.hasCard;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            var component = e.card;
            // The group is read again for each changed entity, so listener entities that earlier
            // callbacks add or remove are seen; 2 new cards and 3 listener entities with one
            // listener each give 6 calls.
            _listeners.GetEntities(_entityBuffer);
            foreach (var listenerEntity in _entityBuffer) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.cardAnyCardListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyCard(e, component.type);
                }
            }
        }
    }
}
