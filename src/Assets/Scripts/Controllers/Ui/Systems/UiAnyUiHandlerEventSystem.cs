/// <summary>
/// Whenever any UI entity gains a UiHandler component, this system sends that entity and its
/// handler to every entity that holds a UiHandler listener component. Filter confirms the component
/// is still present when the system runs. The component is read once per triggered entity, so all
/// listeners receive the same run-time handler value. The listener group and each listener list are
/// copied into buffers that persist across runs and are cleared before reuse. This means a callback
/// that adds or removes listeners affects only later dispatches, not the current loop.
/// </summary>
public sealed class UiAnyUiHandlerEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly Entitas.IGroup<UiEntity> _listeners;
    private readonly System.Collections.Generic.List<UiEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IUiAnyUiHandlerListener> _listenerBuffer;

    public UiAnyUiHandlerEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.UiAnyUiHandlerListener);
        _entityBuffer = new System.Collections.Generic.List<UiEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IUiAnyUiHandlerListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.UiHandler));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasUiHandler;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.uiHandler;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.uiAnyUiHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUiHandler(e, component.handler);
                }
            }
        }
    }
}
