/*
 * Notifies the listeners stored on a shop entity when that entity gains a UiHandler component, and
 * passes each of them the handler.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShopUiHandlerEventSystem : ReactiveSystem<ShopEntity> {

    readonly List<IShopUiHandlerListener> _listenerBuffer;

    public ShopUiHandlerEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IShopUiHandlerListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.UiHandler.Added());
    }

    /// <summary>
    /// Checked again when the system runs, so an entity whose UiHandler or listener component was
    /// removed after it was collected is skipped.
    /// </summary>
    protected override bool Filter(ShopEntity entity) {
        return entity.hasUiHandler && entity.hasShopUiHandlerListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            var component = e.uiHandler;
            _listenerBuffer.Clear();
            // Listeners are copied into the reused buffer, so a callback that adds or removes
            // listeners cannot change the collection being looped over.
            _listenerBuffer.AddRange(e.shopUiHandlerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnUiHandler(e, component.handler);
            }
        }
    }
}
