/// <summary>
/// When a UI entity gains a Quantity component, this system passes both value and maxValue to the
/// quantity listeners on that same entity. Filter requires both the Quantity component and the
/// listener component at run time. Both numbers come from one read of the component. For example, a
/// component holding 3 and 10 reaches every listener as OnQuantity(e, 3, 10). Listeners run from a
/// reused buffer copy.
/// </summary>
public sealed class UiQuantityEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly System.Collections.Generic.List<IUiQuantityListener> _listenerBuffer;

    public UiQuantityEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new System.Collections.Generic.List<IUiQuantityListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.Quantity));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasQuantity && entity.hasUiQuantityListener;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.quantity;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiQuantityListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnQuantity(e, component.value, component.maxValue);
            }
        }
    }
}
