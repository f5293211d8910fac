/// <summary>
/// Tells every listener on every entity in the UI handler listener group when any card entity gains
/// a UI handler component, passing the entity and its handler. The group and both buffers are
/// created once in the constructor. Execute reads the handler once for each changed card, then
/// calls every listener found through the group.
/// </summary>
public sealed class CardAnyUiHandlerEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly Entitas.IGroup<CardEntity> _listeners;
    readonly System.Collections.Generic.List<CardEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ICardAnyUiHandlerListener> _listenerBuffer;

    public CardAnyUiHandlerEventSystem(Contexts contexts) : base(contexts.card) {
        _listeners = contexts.card.GetGroup(CardMatcher.CardAnyUiHandlerListener);
        _entityBuffer = new System.Collections.Generic.List<CardEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ICardAnyUiHandlerListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Added<CardEntity>(CardMatcher.UiHandler));
    }

    protected override bool Filter(CardEntity entity) {
        // The component may have been removed before Execute ran; such cards are dropped, since
        // there is no handler left to pass on.
        return entity.hasUiHandler;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            // The handler is read before any listener runs, so every listener gets the same value
            // for this card even if a callback replaces it.
            var component = e.uiHandler;
            _listeners.GetEntities(_entityBuffer);
            foreach (var listenerEntity in _entityBuffer) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.cardAnyUiHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUiHandler(e, component.handler);
                }
            }
        }
    }
}
