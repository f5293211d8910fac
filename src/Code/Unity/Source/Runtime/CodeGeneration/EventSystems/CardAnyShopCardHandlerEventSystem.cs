/// <summary>
/// Tells every listener on every entity in the shop card handler listener group when any card
/// entity gains a shop card handler component, passing the entity and its handler. For each changed
/// card, Execute reads the handler, fetches the listener entities from the group again, and calls
/// each of their listeners with that same handler, reusing the buffers it was given.
/// </summary>
public sealed class CardAnyShopCardHandlerEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly Entitas.IGroup<CardEntity> _listeners;
    readonly System.Collections.Generic.List<CardEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ICardAnyShopCardHandlerListener> _listenerBuffer;

    public CardAnyShopCardHandlerEventSystem(Contexts contexts) : base(contexts.card) {
        _listeners = contexts.card.GetGroup(CardMatcher.CardAnyShopCardHandlerListener);
        _entityBuffer = new System.Collections.Generic.List<CardEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ICardAnyShopCardHandlerListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Added<CardEntity>(CardMatcher.ShopCardHandler));
    }

    protected override bool Filter(CardEntity entity) {
        // Entities that lost the component again before Execute ran are dropped, because there
        // would be no handler to read for them.
        return entity.hasShopCardHandler;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            // The handler is read once, before any callback, so every listener entity is given the
            // value the card held when this loop started.
            var component = e.shopCardHandler;
            _listeners.GetEntities(_entityBuffer);
            foreach (var listenerEntity in _entityBuffer) {
                _listenerBuffer.Clear();
                // The listeners are copied into the buffer so that a callback changing this
                // listener entity's collection cannot break the inner loop.
                _listenerBuffer.AddRange(listenerEntity.cardAnyShopCardHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShopCardHandler(e, component.handler);
                }
            }
        }
    }
}
