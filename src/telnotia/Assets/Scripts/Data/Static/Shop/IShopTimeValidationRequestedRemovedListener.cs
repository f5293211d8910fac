using UnityEngine;

/// <summary>
/// Callback raised when a shop entity's time-validation-requested mark is removed.
/// </summary>
public interface IShopTimeValidationRequestedRemovedListener {
    void OnTimeValidationRequestedRemoved(ShopEntity entity);
}
