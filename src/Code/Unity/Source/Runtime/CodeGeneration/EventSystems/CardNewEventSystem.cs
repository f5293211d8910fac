/// <summary>
/// Calls the listeners stored on a card entity when it gains the new flag, passing only the entity,
/// because the flag carries no value. The listeners belong to that same card, so a card without a
/// listener component produces no call.
/// </summary>
public sealed class CardNewEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly System.Collections.Generic.List<ICardNewListener> _listenerBuffer;

    public CardNewEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new System.Collections.Generic.List<ICardNewListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Added<CardEntity>(CardMatcher.New));
    }

    protected override bool Filter(CardEntity entity) {
        // The flag may have been cleared again before Execute ran; such cards and cards without
        // listeners are skipped.
        return entity.isNew && entity.hasCardNewListener;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cardNewListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNew(e);
            }
        }
    }
}
