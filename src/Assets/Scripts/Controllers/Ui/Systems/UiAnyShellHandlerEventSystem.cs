/// <summary>
/// Whenever any UI entity gains a ShellHandler component, this system passes that entity and its
/// handler to every entity that holds a shell-handler listener component. Filter keeps only
/// entities that still have the component when the system runs. Execute reads the component once
/// per triggered entity, outside the listener loops. The handler delivered is therefore the one
/// present at run time, not the one present when it was added. Listener group members and their
/// listener lists are copied into reused buffers before each OnAnyShellHandler call, so callbacks
/// that change registrations do not disturb iteration.
/// </summary>
public sealed class UiAnyShellHandlerEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly Entitas.IGroup<UiEntity> _listeners;
    private readonly System.Collections.Generic.List<UiEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IUiAnyShellHandlerListener> _listenerBuffer;

    public UiAnyShellHandlerEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.UiAnyShellHandlerListener);
        _entityBuffer = new System.Collections.Generic.List<UiEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IUiAnyShellHandlerListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.ShellHandler));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasShellHandler;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.shellHandler;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.uiAnyShellHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShellHandler(e, component.handler);
                }
            }
        }
    }
}
