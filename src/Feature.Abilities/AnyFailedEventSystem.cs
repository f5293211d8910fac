/*
 * Passes every pursuit entity that becomes flagged Failed to all listeners on AnyFailedListener
 * entities in the same pursuit context.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyFailedEventSystem : ReactiveSystem<PursuitEntity> {
    readonly IGroup<PursuitEntity> _listeners;
    readonly List<PursuitEntity> _entityBuffer;
    readonly List<IAnyFailedListener> _listenerBuffer;

    public AnyFailedEventSystem(Contexts contexts) : base(contexts.pursuit) {
        // Listeners are looked up only in the pursuit context. AnyFailedListener components in
        // other contexts are not seen.
        _listeners = contexts.pursuit.GetGroup(PursuitMatcher.AnyFailedListener);
        _entityBuffer = new List<PursuitEntity>();
        _listenerBuffer = new List<IAnyFailedListener>();
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context) {
        return context.CreateCollector(PursuitMatcher.Failed.Added());
    }

    protected override bool Filter(PursuitEntity entity) {
        // Re-checks the flag, because it may be cleared between collection and Execute.
        return entity.isFailed;
    }

    protected override void Execute(List<PursuitEntity> entities) {
        foreach (var e in entities) {
            // Reuses _entityBuffer for each failed entity instead of allocating a new array.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyFailedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyFailed(e);
                }
            }
        }
    }
}
