/// <summary>
/// Tells every any-listener in the shell context when the NewShell flag is taken off an entity. The
/// collector reacts to removal instead of addition, and Filter inverts the usual presence test.
/// Execute calls every listener on every AnyNewShellRemovedListener entity with the entity that
/// lost the flag.
/// </summary>
public sealed class AnyNewShellRemovedEventSystem : Entitas.ReactiveSystem<ShellEntity> {
    readonly Entitas.IGroup<ShellEntity> _listeners;
    readonly System.Collections.Generic.List<ShellEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyNewShellRemovedListener> _listenerBuffer;

    public AnyNewShellRemovedEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.AnyNewShellRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<ShellEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyNewShellRemovedListener>();
    }

    protected override Entitas.ICollector<ShellEntity> GetTrigger(Entitas.IContext<ShellEntity> context) {
        // Removed makes the collector record entities at the moment NewShell is taken off.
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(ShellMatcher.NewShell));
    }

    protected override bool Filter(ShellEntity entity) {
        // If the flag was put back before the system runs, the entity is skipped, so listeners
        // only hear of removals that still hold.
        return !entity.isNewShell;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyNewShellRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyNewShellRemoved(e);
                }
            }
        }
    }
}
