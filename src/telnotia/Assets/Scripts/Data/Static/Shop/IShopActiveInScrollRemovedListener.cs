using UnityEngine;

/// <summary>
/// Callback raised when a shop entity's active-in-scroll component is removed.
/// </summary>
public interface IShopActiveInScrollRemovedListener {
    void OnActiveInScrollRemoved(ShopEntity entity);
}
