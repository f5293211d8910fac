/// <summary>
/// Tells every listener on every entity in the shell handler listener group when any card entity
/// gains a shell handler component, passing the entity and the handler it holds. The collector
/// reacts to the component being added, Filter confirms that the component is still present, and
/// Execute reads the handler once before passing it to each listener.
/// </summary>
public sealed class CardAnyShellHandlerEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly Entitas.IGroup<CardEntity> _listeners;
    readonly System.Collections.Generic.List<CardEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ICardAnyShellHandlerListener> _listenerBuffer;

    public CardAnyShellHandlerEventSystem(Contexts contexts) : base(contexts.card) {
        _listeners = contexts.card.GetGroup(CardMatcher.CardAnyShellHandlerListener);
        _entityBuffer = new System.Collections.Generic.List<CardEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ICardAnyShellHandlerListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>((Entitas.IContext<CardEntity>)context, Entitas.TriggerOnEventMatcherExtension.Added<CardEntity>(CardMatcher.ShellHandler));
    }

    protected override bool Filter(CardEntity entity) {
        // The component may have been removed between collection and Execute; in that case nothing
        // is sent for the entity.
        return entity.hasShellHandler;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            // The handler is read once per changed entity, before any listener runs, and that same
            // value is given to every listener entity in the group.
            var component = e.shellHandler;
            _listeners.GetEntities(_entityBuffer);
            foreach (var listenerEntity in _entityBuffer) {
                _listenerBuffer.Clear();
                // The listeners are copied out first, because a callback that changes the
                // collection it is held in would otherwise disturb this iteration.
                _listenerBuffer.AddRange(listenerEntity.cardAnyShellHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShellHandler(e, component.handler);
                }
            }
        }
    }
}
