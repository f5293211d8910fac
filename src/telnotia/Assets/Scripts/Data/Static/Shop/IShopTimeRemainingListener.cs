using UnityEngine;

/// <summary>
/// Callback that receives a shop entity and its remaining time as a float.
/// </summary>
public interface IShopTimeRemainingListener {
    void OnTimeRemaining(ShopEntity entity, float value);
}
