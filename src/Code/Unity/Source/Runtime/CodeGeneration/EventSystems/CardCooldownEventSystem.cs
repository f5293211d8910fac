/// <summary>
/// Calls the listeners stored on a card entity when its cooldown component is added, passing the
/// entity and the cooldown's time value. Only listeners that are attached to that same card are
/// told, and cards that have no listener component are filtered out.
/// </summary>
public sealed class CardCooldownEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly System.Collections.Generic.List<ICardCooldownListener> _listenerBuffer;

    public CardCooldownEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new System.Collections.Generic.List<ICardCooldownListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Added<CardEntity>(CardMatcher.CardCooldown));
    }

    protected override bool Filter(CardEntity entity) {
        // Both checks run at Execute time, so a cooldown that has already been removed again, or a
        // card without listeners, produces no call.
        return entity.hasCardCooldown && entity.hasCardCooldownListener;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            var component = e.cardCooldown;
            _listenerBuffer.Clear();
            // The listeners are copied into the buffer, so a callback that changes the card's own
            // listener collection cannot disturb this loop.
            _listenerBuffer.AddRange(e.cardCooldownListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCardCooldown(e, component.time);
            }
        }
    }
}
