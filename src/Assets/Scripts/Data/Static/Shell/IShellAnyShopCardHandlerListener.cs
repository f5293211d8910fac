using UnityEngine;

/// <summary>
/// Callback raised when any shell entity gets a shop-entity card handler.
/// </summary>
public interface IShellAnyShopCardHandlerListener {
    void OnAnyShopCardHandler(ShellEntity entity, ShopEntity handler);
}
