/// <summary>
/// When a UI entity loses the Blur flag, this system calls the blur-removed listeners stored on
/// that same entity. Filter requires the flag to still be cleared at run time and the listener
/// component to exist. For example, clearing and re-setting Blur between runs sends nothing.
/// Listeners are copied into a reused buffer before each OnBlurRemoved call.
/// </summary>
public sealed class UiBlurRemovedEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiBlurRemovedListener> _listenerBuffer;

    public UiBlurRemovedEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiBlurRemovedListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(UiMatcher.Blur));
    }

    protected override bool Filter(UiEntity entity) {
        return !entity.isBlur && entity.hasUiBlurRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiBlurRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnBlurRemoved(e);
            }
        }
    }
}
