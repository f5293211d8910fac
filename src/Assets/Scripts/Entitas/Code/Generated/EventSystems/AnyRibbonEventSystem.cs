/// <summary>
/// Sends each addition of the Ribbon component in the shop context to every any-listener. The
/// collector records additions and Filter keeps entities that still have a Ribbon. Execute passes
/// each entity and its component's type to every listener stored on every AnyRibbonListener entity.
/// </summary>
public sealed class AnyRibbonEventSystem : Entitas.ReactiveSystem<ShopEntity> {
    readonly Entitas.IGroup<ShopEntity> _listeners;
    readonly System.Collections.Generic.List<ShopEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyRibbonListener> _listenerBuffer;

    public AnyRibbonEventSystem(Contexts contexts) : base(contexts.shop) {
        _listeners = contexts.shop.GetGroup(ShopMatcher.AnyRibbonListener);
        _entityBuffer = new System.Collections.Generic.List<ShopEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyRibbonListener>();
    }

    protected override Entitas.ICollector<ShopEntity> GetTrigger(Entitas.IContext<ShopEntity> context) {
        // Only additions are collected, so taking a Ribbon off an entity raises no event.
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(ShopMatcher.Ribbon));
    }

    protected override bool Filter(ShopEntity entity) {
        return entity.hasRibbon;
    }

    protected override void Execute(System.Collections.Generic.List<ShopEntity> entities) {
        foreach (var e in entities) {
            var component = e.ribbon;
            // The listener group is copied into the shared entity buffer for each changed shop
            // entity and then walked.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyRibbonListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRibbon(e, component.type);
                }
            }
        }
    }
}
