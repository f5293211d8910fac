/// <summary>
/// Whenever any UI entity loses its ShellHandler component, this system notifies every entity that
/// holds a shell-handler-removed listener component. Filter skips entities that have a ShellHandler
/// again by run time, so a remove followed by a re-add between runs produces no call. Only the
/// entity is passed, because the component is already gone. For each triggered entity the listener
/// group is snapshotted into a reused buffer. Each listener list is copied before
/// OnAnyShellHandlerRemoved is called, so with three removals and one listener entity holding two
/// listeners, six calls are made.
/// </summary>
public sealed class UiAnyShellHandlerRemovedEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly Entitas.IGroup<UiEntity> _listeners;
    private readonly System.Collections.Generic.List<UiEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IUiAnyShellHandlerRemovedListener> _listenerBuffer;

    public UiAnyShellHandlerRemovedEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.UiAnyShellHandlerRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<UiEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IUiAnyShellHandlerRemovedListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(UiMatcher.ShellHandler));
    }

    protected override bool Filter(UiEntity entity) {
        return !entity.hasShellHandler;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.uiAnyShellHandlerRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShellHandlerRemoved(e);
                }
            }
        }
    }
}
