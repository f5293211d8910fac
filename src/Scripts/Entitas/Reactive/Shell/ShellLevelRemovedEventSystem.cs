/*
 * Tells the listeners stored on a shell entity that its level component was removed. This happens
 * only if the level is still absent when the system runs and the entity holds a removed-listener
 * component.
 */
using Entitas;

public sealed class ShellLevelRemovedEventSystem : ReactiveSystem<ShellEntity> {

    readonly System.Collections.Generic.List<IShellLevelRemovedListener> _listenerBuffer;

    public ShellLevelRemovedEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new System.Collections.Generic.List<IShellLevelRemovedListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.Level.Removed());
    }

    protected override bool Filter(ShellEntity entity) {
        return !entity.hasLevel && entity.hasShellLevelRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The buffer is cleared first, so listeners gathered for an earlier entity in the
            // batch are not notified again.
            _listenerBuffer.AddRange(e.shellLevelRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLevelRemoved(e);
            }
        }
    }
}
