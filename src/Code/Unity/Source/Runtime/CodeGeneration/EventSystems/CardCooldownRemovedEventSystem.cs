/// <summary>
/// Calls the listeners stored on a card entity when its cooldown component is removed, passing only
/// the entity. The collector reacts to the removal of the component, and Filter then confirms that
/// the card still has no cooldown and does have its own removal listener component.
/// </summary>
public sealed class CardCooldownRemovedEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly System.Collections.Generic.List<ICardCooldownRemovedListener> _listenerBuffer;

    public CardCooldownRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new System.Collections.Generic.List<ICardCooldownRemovedListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Removed<CardEntity>(CardMatcher.CardCooldown));
    }

    protected override bool Filter(CardEntity entity) {
        // Skips cards that got a cooldown back before Execute ran, and cards that have no removal
        // listeners, so every call below has a listener component to read.
        return !entity.hasCardCooldown && entity.hasCardCooldownRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cardCooldownRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCardCooldownRemoved(e);
            }
        }
    }
}
