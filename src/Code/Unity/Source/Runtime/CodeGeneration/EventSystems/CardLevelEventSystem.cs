/// <summary>
/// Calls the listeners stored on a card entity when its level component is added, passing the
/// entity and the level value. Only listeners held by that same card are called, and Filter skips
/// cards that lost their level again or have no listener component.
/// </summary>
public sealed class CardLevelEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly System.Collections.Generic.List<ICardLevelListener> _listenerBuffer;

    public CardLevelEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new System.Collections.Generic.List<ICardLevelListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Added<CardEntity>(CardMatcher.Level));
    }

    protected override bool Filter(CardEntity entity) {
        // Checked when Execute runs, because the level may have been removed after collection.
        // Cards without a level listener component are not notified.
        return entity.hasLevel && entity.hasCardLevelListener;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            var component = e.level;
            _listenerBuffer.Clear();
            // A copy of the listeners is taken, so a callback that changes the card's listener
            // collection does not disturb the calls that follow it.
            _listenerBuffer.AddRange(e.cardLevelListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLevel(e, component.value);
            }
        }
    }
}
