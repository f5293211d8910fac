/// <summary>
/// Notifies the listeners in the AnyUseCandidateRemovedListener group about each card entity that
/// loses the UseCandidate flag. Removals are collected between runs, Filter keeps entities that are
/// still unflagged, and Execute sends each to every listener without a value.
/// </summary>
public sealed class AnyUseCandidateRemovedEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly Entitas.IGroup<CardEntity> _listeners;
    readonly System.Collections.Generic.List<CardEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyUseCandidateRemovedListener> _listenerBuffer;

    public AnyUseCandidateRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listeners = contexts.card.GetGroup(CardMatcher.AnyUseCandidateRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<CardEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyUseCandidateRemovedListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CardEntity>(context, Entitas.TriggerOnEventMatcherExtension.Removed<CardEntity>(CardMatcher.UseCandidate));
    }

    protected override bool Filter(CardEntity entity) {
        // If the flag was removed and then set again before the run, the entity fails here and no
        // removal is reported.
        return !entity.isUseCandidate;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copy decouples this loop from edits the callbacks make to the listener list.
                _listenerBuffer.AddRange(listenerEntity.anyUseCandidateRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUseCandidateRemoved(e);
                }
            }
        }
    }
}
