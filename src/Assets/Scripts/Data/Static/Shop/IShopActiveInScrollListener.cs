using UnityEngine;

/// <summary>
/// Callback that receives a shop entity and its index while it is active in a scroll list.
/// </summary>
public interface IShopActiveInScrollListener {
    void OnActiveInScroll(ShopEntity entity, int index);
}
