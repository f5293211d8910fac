using UnityEngine;

/// <summary>
/// Callback raised when any shop entity's selected mark is removed.
/// </summary>
public interface IShopAnySelectedRemovedListener {
    void OnAnySelectedRemoved(ShopEntity entity);
}
