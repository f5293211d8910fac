/*
 * Broadcasts each shell entity that gains the selected flag to all listeners held by entities in
 * the any-selected listener group. Filter checks the flag again at execution time, so an entity
 * deselected before the system runs is ignored.
 */
using Entitas;

public sealed class ShellAnySelectedEventSystem : ReactiveSystem<ShellEntity> {

    readonly IGroup<ShellEntity> _listeners;
    readonly System.Collections.Generic.List<ShellEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IShellAnySelectedListener> _listenerBuffer;

    public ShellAnySelectedEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.ShellAnySelectedListener);
        _entityBuffer = new System.Collections.Generic.List<ShellEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IShellAnySelectedListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.Selected.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        return entity.isSelected;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            // Each selected entity is sent to every listener entity in turn. With two selected
            // entities and one listener entity holding two listeners, four calls are made.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.shellAnySelectedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySelected(e);
                }
            }
        }
    }
}
