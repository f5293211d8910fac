/// <summary>
/// When a UI entity gains the Blur flag, this system calls the listeners stored on that same
/// entity, not on a separate listener group. Filter requires the flag to still be set and a blur
/// listener component to be present, so entities without listeners are skipped. Each entity's
/// listener list is copied into a reused buffer before OnBlur is called.
/// </summary>
public sealed class UiBlurEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiBlurListener> _listenerBuffer;

    public UiBlurEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiBlurListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.Blur));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.isBlur && entity.hasUiBlurListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiBlurListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnBlur(e);
            }
        }
    }
}
