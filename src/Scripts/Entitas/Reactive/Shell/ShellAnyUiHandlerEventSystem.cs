/*
 * Broadcasts a UI handler being added to any shell entity to all listeners on entities in the
 * any-UI-handler listener group, and passes the entity and its handler. If no entity has that
 * listener component, the group is empty and nothing is called.
 */
using Entitas;

public sealed class ShellAnyUiHandlerEventSystem : ReactiveSystem<ShellEntity> {

    readonly IGroup<ShellEntity> _listeners;
    readonly System.Collections.Generic.List<ShellEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IShellAnyUiHandlerListener> _listenerBuffer;

    public ShellAnyUiHandlerEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.ShellAnyUiHandlerListener);
        _entityBuffer = new System.Collections.Generic.List<ShellEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IShellAnyUiHandlerListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.UiHandler.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        return entity.hasUiHandler;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            // The handler is read before looping over the listener entities, so all of them
            // receive the same handler.
            var component = e.uiHandler;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // The buffer is cleared for each listener entity, so listeners collected for one
                // entity are not called again for the next.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.shellAnyUiHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUiHandler(e, component.handler);
                }
            }
        }
    }
}
