/*
 * Broadcasts a slot handler being added to any shell entity to all listeners on entities in the
 * any-slot-handler listener group, and passes the entity and its handler. The triggering entity
 * needs no listener of its own, because Filter only checks that the handler is still present.
 */
using Entitas;

public sealed class ShellAnySlotHandlerEventSystem : ReactiveSystem<ShellEntity> {

    readonly IGroup<ShellEntity> _listeners;
    readonly System.Collections.Generic.List<ShellEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IShellAnySlotHandlerListener> _listenerBuffer;

    public ShellAnySlotHandlerEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.ShellAnySlotHandlerListener);
        _entityBuffer = new System.Collections.Generic.List<ShellEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IShellAnySlotHandlerListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.SlotHandler.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        return entity.hasSlotHandler;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            var component = e.slotHandler;
            // The group's current members are copied into the reused entity buffer before each
            // pass, so callbacks that change group membership do not disturb this iteration.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.shellAnySlotHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySlotHandler(e, component.handler);
                }
            }
        }
    }
}
