/*
 * Broadcasts each shell entity that loses the selected flag to all listeners held by entities in
 * the any-selected-removed listener group, and passes only the entity itself. The triggering
 * entity needs no listener component of its own.
 */
using Entitas;

public sealed class ShellAnySelectedRemovedEventSystem : ReactiveSystem<ShellEntity> {

    readonly IGroup<ShellEntity> _listeners;
    readonly System.Collections.Generic.List<ShellEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IShellAnySelectedRemovedListener> _listenerBuffer;

    public ShellAnySelectedRemovedEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.ShellAnySelectedRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<ShellEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IShellAnySelectedRemovedListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.Selected.Removed());
    }

    protected override bool Filter(ShellEntity entity) {
        // Only entities still unselected when the system runs are reported, so an entity selected
        // again in between is skipped.
        return !entity.isSelected;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // Clearing the buffer for each listener entity stops the previous listener
                // entity's listeners from being called twice.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.shellAnySelectedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySelectedRemoved(e);
                }
            }
        }
    }
}
