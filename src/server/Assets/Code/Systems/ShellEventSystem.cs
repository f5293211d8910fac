/*
 * Turns component changes on shell-context entities into callbacks on listener objects kept on the
 * same entity. Each class is an Entitas reactive system. GetTrigger builds a collector that
 * records entities whose New flag, Parent, Quantity or UiHandler was added, or whose New flag was
 * removed. When the systems run, Filter re-checks the entity's current state and requires the
 * matching listener component. Execute then copies that entity's listeners into a reused buffer
 * and calls each one with the entity and, where there is one, the component's fields.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShellNewEventSystem : ReactiveSystem<ShellEntity> {

    /// <summary>
    /// Reused for every entity and every run. It holds a snapshot of one entity's listeners, so a
    /// callback that adds or removes listeners on that entity does not change who is notified in
    /// this pass.
    /// </summary>
    readonly List<IShellNewListener> _listenerBuffer;

    public ShellNewEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new List<IShellNewListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        // Records entities that gained the New flag since this system last ran. The callbacks fire
        // later, in Execute, not at the moment the flag is set.
        return context.CreateCollector(ShellMatcher.New.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        // This is tested at run time, not when the entity was collected. If New was cleared again
        // before Execute, or the entity has no listener component, the entity is skipped.
        return entity.isNew && entity.hasShellNewListener;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            // The buffer is cleared first so listeners from the previous entity are not called
            // again for this one.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shellNewListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNew(e);
            }
        }
    }
}

public sealed class ShellNewRemovedEventSystem : ReactiveSystem<ShellEntity> {

    readonly List<IShellNewRemovedListener> _listenerBuffer;

    public ShellNewRemovedEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new List<IShellNewRemovedListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.New.Removed());
    }

    protected override bool Filter(ShellEntity entity) {
        // The negated check drops entities whose New flag was set again after removal. As a
        // result, OnNewRemoved fires only for entities that still lack the flag.
        return !entity.isNew && entity.hasShellNewRemovedListener;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shellNewRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNewRemoved(e);
            }
        }
    }
}

public sealed class ShellParentEventSystem : ReactiveSystem<ShellEntity> {

    readonly List<IShellParentListener> _listenerBuffer;

    public ShellParentEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new List<IShellParentListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.Parent.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        return entity.hasParent && entity.hasShellParentListener;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            // The Parent component is fetched once per entity. Both its value and its
            // worldPositionStays field go to every listener, together with the entity.
            var component = e.parent;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shellParentListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}

public sealed class ShellQuantityEventSystem : ReactiveSystem<ShellEntity> {

    readonly List<IShellQuantityListener> _listenerBuffer;

    public ShellQuantityEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new List<IShellQuantityListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.Quantity.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        return entity.hasQuantity && entity.hasShellQuantityListener;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            var component = e.quantity;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shellQuantityListener.value);
            foreach (var listener in _listenerBuffer) {
                // Both fields reach the listener. For example, a quantity of 3 with maxValue 10
                // results in OnQuantity(e, 3, 10).
                listener.OnQuantity(e, component.value, component.maxValue);
            }
        }
    }
}

public sealed class ShellUiHandlerEventSystem : ReactiveSystem<ShellEntity> {

    readonly List<IShellUiHandlerListener> _listenerBuffer;

    public ShellUiHandlerEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new List<IShellUiHandlerListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.UiHandler.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        return entity.hasUiHandler && entity.hasShellUiHandlerListener;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            // Only the handler field of UiHandler is passed on to listeners.
            var component = e.uiHandler;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shellUiHandlerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnUiHandler(e, component.handler);
            }
        }
    }
}
