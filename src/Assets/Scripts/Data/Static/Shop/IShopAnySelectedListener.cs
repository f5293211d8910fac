using UnityEngine;

/// <summary>
/// Callback raised with any shop entity that becomes selected.
/// </summary>
public interface IShopAnySelectedListener {
    void OnAnySelected(ShopEntity entity);
}
