using UnityEngine;

/// <summary>
/// Callback that receives a shop entity and its time validation status.
/// </summary>
public interface IShopTimeValidationStatusListener {
    void OnTimeValidationStatus(ShopEntity entity, TimeValidationStatus value);
}
