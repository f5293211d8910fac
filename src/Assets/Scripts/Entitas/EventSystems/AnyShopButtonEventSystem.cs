/// <summary>
/// Passes a UI entity's ShopButton value to every any-listener once the component is added. Filter
/// rechecks each collected entity, and each one that passes is announced to every listener on every
/// listener entity, in group order.
/// </summary>
public sealed class AnyShopButtonEventSystem : Entitas.ReactiveSystem<UiEntity> {

    readonly Entitas.IGroup<UiEntity> _listeners;
    readonly System.Collections.Generic.List<UiEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyShopButtonListener> _listenerBuffer;

    public AnyShopButtonEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyShopButtonListener);
        _entityBuffer = new System.Collections.Generic.List<UiEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyShopButtonListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<UiEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<UiEntity>(UiMatcher.ShopButton));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasShopButton;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            // Read once per entity, so all listeners get the same value for it.
            var component = e.shopButton;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Copied before the calls, so a listener can unsubscribe itself mid-loop without
                // altering the list being iterated.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyShopButtonListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShopButton(e, component.value);
                }
            }
        }
    }
}
