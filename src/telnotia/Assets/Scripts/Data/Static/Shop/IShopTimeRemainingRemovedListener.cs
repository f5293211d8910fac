using UnityEngine;

/// <summary>
/// Callback raised when a shop entity's time-remaining component is removed.
/// </summary>
public interface IShopTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(ShopEntity entity);
}
