/// <summary>
/// Tells every listener on every entity in the matching listener group when the shell handler
/// component is removed from any card entity. Only the entity is passed, because the handler is no
/// longer there to read. The group and both buffers are created once in the constructor and reused
/// for every event this system handles.
/// </summary>
public sealed class CardAnyShellHandlerRemovedEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly Entitas.IGroup<CardEntity> _listeners;
    readonly System.Collections.Generic.List<CardEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ICardAnyShellHandlerRemovedListener> _listenerBuffer;

    public CardAnyShellHandlerRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listeners = contexts.card.GetGroup(CardMatcher.CardAnyShellHandlerRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<CardEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ICardAnyShellHandlerRemovedListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Removed<CardEntity>(CardMatcher.ShellHandler));
    }

    protected override bool Filter(CardEntity entity) {
        // Skips entities that received a shell handler again before Execute ran, so a remove
        // followed by an add in the same pass sends no removal.
        return !entity.hasShellHandler;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            _listeners.GetEntities(_entityBuffer);
            foreach (var listenerEntity in _entityBuffer) {
                _listenerBuffer.Clear();
                // The buffer is cleared and refilled for each listener entity, so no listener left
                // over from the previous entity is called a second time.
                _listenerBuffer.AddRange(listenerEntity.cardAnyShellHandlerRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShellHandlerRemoved(e);
                }
            }
        }
    }
}
