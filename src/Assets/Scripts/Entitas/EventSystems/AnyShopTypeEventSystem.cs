/// <summary>
/// Notifies all any-listeners in the UI context when an entity gains a ShopType, handing over the
/// entity and its value. For each collected entity that still holds the component, the loops walk
/// every listener entity and each listener on it.
/// </summary>
public sealed class AnyShopTypeEventSystem : Entitas.ReactiveSystem<UiEntity> {

    readonly Entitas.IGroup<UiEntity> _listeners;
    readonly System.Collections.Generic.List<UiEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyShopTypeListener> _listenerBuffer;

    public AnyShopTypeEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyShopTypeListener);
        _entityBuffer = new System.Collections.Generic.List<UiEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyShopTypeListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<UiEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<UiEntity>(UiMatcher.ShopType));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasShopType;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            // Read before the loops, so all calls for this entity see the same value.
            var component = e.shopType;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // One buffer is reused per listener entity, which keeps the loop steady if a
                // listener removes itself.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyShopTypeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShopType(e, component.value);
                }
            }
        }
    }
}
