/// <summary>
/// Calls the removal listeners stored on a card entity when its level component is removed, passing
/// only the entity. Filter drops cards whose level came back before Execute ran, and cards that
/// hold no removal listener component at all.
/// </summary>
public sealed class CardLevelRemovedEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly System.Collections.Generic.List<ICardLevelRemovedListener> _listenerBuffer;

    public CardLevelRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new System.Collections.Generic.List<ICardLevelRemovedListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Removed<CardEntity>(CardMatcher.Level));
    }

    protected override bool Filter(CardEntity entity) {
        // The level may have been added back between collection and Execute; in that case the
        // removal is not reported to any listener.
        return !entity.hasLevel && entity.hasCardLevelRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cardLevelRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLevelRemoved(e);
            }
        }
    }
}
