/*
 * Notifies listeners on a shell entity when its Shirt flag is set, and, in a second reactive
 * system, when the flag is cleared. Both systems collect flagged entities between runs, re-check
 * the flag's current state in Filter, and call each listener from a copy of that entity's listener
 * list.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShirtEventSystem : ReactiveSystem<ShellEntity> {

    readonly List<IShirtListener> _listenerBuffer;

    public ShirtEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new List<IShirtListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.Shirt.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        // If the flag is added and then cleared again before this system runs, isShirt fails here
        // and no OnShirt call is made.
        return entity.isShirt && entity.hasShirtListener;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            // Copying into the buffer gives the loop a stable list even if a callback changes this
            // entity's listeners.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shirtListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShirt(e);
            }
        }
    }
}

public sealed class ShirtRemovedEventSystem : ReactiveSystem<ShellEntity> {

    readonly List<IShirtRemovedListener> _listenerBuffer;

    public ShirtRemovedEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new List<IShirtRemovedListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.Shirt.Removed());
    }

    protected override bool Filter(ShellEntity entity) {
        // This mirrors the check above. An entity whose flag was cleared and then set again is not
        // reported as removed.
        return !entity.isShirt && entity.hasShirtRemovedListener;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shirtRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShirtRemoved(e);
            }
        }
    }
}
