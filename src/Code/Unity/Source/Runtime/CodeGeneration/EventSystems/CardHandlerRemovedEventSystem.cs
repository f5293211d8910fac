/// <summary>
/// Calls the removal listeners stored on a card entity when its handler component is removed,
/// passing only the entity. The collector in GetTrigger reacts to the handler being removed, and
/// Filter drops cards that got the handler back or that have no removal listeners.
/// </summary>
public sealed class CardHandlerRemovedEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly System.Collections.Generic.List<ICardHandlerRemovedListener> _listenerBuffer;

    public CardHandlerRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new System.Collections.Generic.List<ICardHandlerRemovedListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Removed<CardEntity>(CardMatcher.Handler));
    }

    protected override bool Filter(CardEntity entity) {
        // Both conditions are read at Execute time. A handler that was added back after its
        // removal means no call is made, and so does a missing listener component.
        return !entity.hasHandler && entity.hasCardHandlerRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cardHandlerRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHandlerRemoved(e);
            }
        }
    }
}
