/// <summary>
/// When a UI entity loses its Handler component, this system calls the handler-removed listeners
/// stored on that same entity. Filter requires the Handler to still be absent at run time and a
/// handler-removed listener component to be present. Only the entity is passed, since the component
/// no longer exists. Listeners are copied into a reused buffer before each OnHandlerRemoved call.
/// </summary>
public sealed class UiHandlerRemovedEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiHandlerRemovedListener> _listenerBuffer;

    public UiHandlerRemovedEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiHandlerRemovedListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(UiMatcher.Handler));
    }

    protected override bool Filter(UiEntity entity) {
        return !entity.hasHandler && entity.hasUiHandlerRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiHandlerRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHandlerRemoved(e);
            }
        }
    }
}
