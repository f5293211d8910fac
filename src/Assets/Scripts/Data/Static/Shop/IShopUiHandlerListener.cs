/// <summary>
/// Callback raised when a shop entity gets a UI-entity handler.
/// </summary>
public interface IShopUiHandlerListener {
    void OnUiHandler(ShopEntity entity, UiEntity handler);
}
