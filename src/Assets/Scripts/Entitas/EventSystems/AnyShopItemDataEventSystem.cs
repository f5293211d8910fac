/// <summary>
/// Reports to all any-listeners each shop entity that gains ShopItemData, along with that
/// component's value. Collected entities pass through Filter first. Then every listener held by
/// every listener entity is called once per entity.
/// </summary>
public sealed class AnyShopItemDataEventSystem : Entitas.ReactiveSystem<ShopEntity> {

    readonly Entitas.IGroup<ShopEntity> _listeners;
    readonly System.Collections.Generic.List<ShopEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyShopItemDataListener> _listenerBuffer;

    public AnyShopItemDataEventSystem(Contexts contexts) : base(contexts.shop) {
        _listeners = contexts.shop.GetGroup(ShopMatcher.AnyShopItemDataListener);
        _entityBuffer = new System.Collections.Generic.List<ShopEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyShopItemDataListener>();
    }

    protected override Entitas.ICollector<ShopEntity> GetTrigger(Entitas.IContext<ShopEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<ShopEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<ShopEntity>(ShopMatcher.ShopItemData));
    }

    protected override bool Filter(ShopEntity entity) {
        // Checked at run time, so an entity that lost ShopItemData after being collected is not
        // reported.
        return entity.hasShopItemData;
    }

    protected override void Execute(System.Collections.Generic.List<ShopEntity> entities) {
        foreach (var e in entities) {
            // One read per entity, shared by every listener call.
            var component = e.shopItemData;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // The listener list is copied each time, so a callback can unsubscribe without
                // corrupting the iteration.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyShopItemDataListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShopItemData(e, component.value);
                }
            }
        }
    }
}
