/*
 * Broadcasts each shell entity that gains the selected-snap flag to all listeners on entities in
 * the any-selected-snap listener group. The group stays current as entities gain or lose that
 * listener component, and Execute reads its current members once per flagged entity.
 */
using Entitas;

public sealed class ShellAnySelectedSnapEventSystem : ReactiveSystem<ShellEntity> {

    readonly IGroup<ShellEntity> _listeners;
    readonly System.Collections.Generic.List<ShellEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IShellAnySelectedSnapListener> _listenerBuffer;

    public ShellAnySelectedSnapEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.ShellAnySelectedSnapListener);
        _entityBuffer = new System.Collections.Generic.List<ShellEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IShellAnySelectedSnapListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.SelectedSnap.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        // The flag is checked again at execution time, so an entity whose flag was cleared after
        // collection produces no call.
        return entity.isSelectedSnap;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.shellAnySelectedSnapListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySelectedSnap(e);
                }
            }
        }
    }
}
