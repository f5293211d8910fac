/// <summary>
/// Tells every listener on every entity in the selected-listener group when any card entity gains
/// the selected flag. The flag holds no value, so each listener gets only the entity. The group is
/// built once in the constructor, and the entity and listener buffers are reused on each run so
/// that no new lists are allocated.
/// </summary>
public sealed class CardAnySelectedEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly Entitas.IGroup<CardEntity> _listeners;
    readonly System.Collections.Generic.List<CardEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ICardAnySelectedListener> _listenerBuffer;

    public CardAnySelectedEventSystem(Contexts contexts) : base(contexts.card) {
        _listeners = contexts.card.GetGroup(CardMatcher.CardAnySelectedListener);
        _entityBuffer = new System.Collections.Generic.List<CardEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ICardAnySelectedListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Added<CardEntity>(CardMatcher.Selected));
    }

    protected override bool Filter(CardEntity entity) {
        // The flag may already have been cleared by the time Execute runs; entities like that are
        // dropped and no listener is called for them.
        return entity.isSelected;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            // GetEntities clears and refills the shared buffer. The number of calls is the number
            // of changed cards times the number of listeners, so 2 cards and 4 listeners give 8.
            _listeners.GetEntities(_entityBuffer);
            foreach (var listenerEntity in _entityBuffer) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.cardAnySelectedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySelected(e);
                }
            }
        }
    }
}
