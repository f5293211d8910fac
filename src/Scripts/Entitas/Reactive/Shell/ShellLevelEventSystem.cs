/*
 * Passes a shell entity's level value to the listeners stored on that entity whenever a level
 * component is added to it. Entities that have no listener component, or that lost the level
 * before execution, are filtered out.
 */
using Entitas;

public sealed class ShellLevelEventSystem : ReactiveSystem<ShellEntity> {

    readonly System.Collections.Generic.List<IShellLevelListener> _listenerBuffer;

    public ShellLevelEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new System.Collections.Generic.List<IShellLevelListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.Level.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        return entity.hasLevel && entity.hasShellLevelListener;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            var component = e.level;
            _listenerBuffer.Clear();
            // Copying into the reused buffer lets callbacks edit the listener collection without
            // affecting this loop.
            _listenerBuffer.AddRange(e.shellLevelListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLevel(e, component.value);
            }
        }
    }
}
