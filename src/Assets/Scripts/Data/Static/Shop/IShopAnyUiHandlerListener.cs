using UnityEngine;

/// <summary>
/// Callback raised when any shop entity gets a UI-entity handler.
/// </summary>
public interface IShopAnyUiHandlerListener {
    void OnAnyUiHandler(ShopEntity entity, UiEntity handler);
}
