/*
 * Broadcasts the removal of a slot handler from any shell entity to all listeners on entities in
 * the any-slot-handler-removed listener group. An entity collected on removal is reported only if
 * the handler is still absent at execution.
 */
using Entitas;

public sealed class ShellAnySlotHandlerRemovedEventSystem : ReactiveSystem<ShellEntity> {

    readonly IGroup<ShellEntity> _listeners;
    readonly System.Collections.Generic.List<ShellEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IShellAnySlotHandlerRemovedListener> _listenerBuffer;

    public ShellAnySlotHandlerRemovedEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.ShellAnySlotHandlerRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<ShellEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IShellAnySlotHandlerRemovedListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.SlotHandler.Removed());
    }

    protected override bool Filter(ShellEntity entity) {
        return !entity.hasSlotHandler;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            // Every removed entity is sent to every listener entity. The group is read again for
            // each removed entity, so a listener entity that joins during a callback is reached
            // for the next entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.shellAnySlotHandlerRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySlotHandlerRemoved(e);
                }
            }
        }
    }
}
