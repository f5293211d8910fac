/// <summary>
/// Notifies IAnyShellListener subscribers, held on shell-context entities, whenever a shell entity
/// gains its Shell component or has it replaced. Collected entities pass Filter only if they still
/// hold Shell, and each listener receives the entity plus the Shell value. Entity and listener
/// buffers are allocated once in the constructor and cleared or refilled on each use, so Execute
/// never allocates them.
/// </summary>
public sealed class AnyShellEventSystem : Entitas.ReactiveSystem<ShellEntity> {

    readonly Entitas.IGroup<ShellEntity> _listeners;
    readonly System.Collections.Generic.List<ShellEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyShellListener> _listenerBuffer;

    public AnyShellEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.AnyShellListener);
        _entityBuffer = new System.Collections.Generic.List<ShellEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyShellListener>();
    }

    protected override Entitas.ICollector<ShellEntity> GetTrigger(Entitas.IContext<ShellEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<ShellEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<ShellEntity>(ShellMatcher.Shell));
    }

    protected override bool Filter(ShellEntity entity) {
        // An entity collected when Shell was added but stripped of it before Execute is skipped
        // here.
        return entity.hasShell;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            // The component reference is taken before the callbacks, and each listener reads value
            // from it.
            var component = e.shell;
            // Fills the shared entity buffer with the current listener entities, independent of
            // later group changes.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Snapshots this entity's subscribers so a callback that adds or removes listeners
                // cannot invalidate the loop below.
                _listenerBuffer.AddRange(listenerEntity.anyShellListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShell(e, component.value);
                }
            }
        }
    }
}
