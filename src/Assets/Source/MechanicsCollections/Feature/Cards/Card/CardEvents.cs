/// <summary>
/// Three reactive systems on the card context tell each card's own listeners about its lock state.
/// One runs when a Lock component is added and passes its isReadyToUnlock field, one runs when
/// LockNumber is added and passes its value, and one runs when Lock is removed. Each collects on
/// the change and filters at execution time, so only entities whose state still matches and that
/// carry the matching listener component remain. Those listeners are copied into a reused buffer
/// before being called.
/// </summary>
public sealed class LockEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly System.Collections.Generic.List<ILockListener> _listenerBuffer;

    public LockEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new System.Collections.Generic.List<ILockListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(CardMatcher.Lock)
        );
    }

    protected override bool Filter(CardEntity entity) {
        return entity.hasLock && entity.hasLockListener;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            // The @ escapes the C# keyword lock, which is used here as the property name.
            var component = e.@lock;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.lockListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLock(e, component.isReadyToUnlock);
            }
        }
    }
}
public sealed class LockNumberEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly System.Collections.Generic.List<ILockNumberListener> _listenerBuffer;

    public LockNumberEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new System.Collections.Generic.List<ILockNumberListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(CardMatcher.LockNumber)
        );
    }

    protected override bool Filter(CardEntity entity) {
        return entity.hasLockNumber && entity.hasLockNumberListener;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            // Read once, so all listeners of this card get the same number.
            var component = e.lockNumber;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.lockNumberListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLockNumber(e, component.value);
            }
        }
    }
}
/// <summary>
/// Pairs with LockEventSystem: it watches the same Lock component but collects on removal.
/// </summary>
public sealed class LockRemovedEventSystem : Entitas.ReactiveSystem<CardEntity> {

    readonly System.Collections.Generic.List<ILockRemovedListener> _listenerBuffer;

    public LockRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new System.Collections.Generic.List<ILockRemovedListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Removed(CardMatcher.Lock)
        );
    }

    protected override bool Filter(CardEntity entity) {
        // If Lock was re-added before execution, !hasLock drops the entity. A quick
        // remove-then-add therefore reports only the add, through LockEventSystem.
        return !entity.hasLock && entity.hasLockRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.lockRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLockRemoved(e);
            }
        }
    }
}
