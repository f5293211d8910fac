using UnityEngine;

/// <summary>
/// Callback that receives a shop entity and its ads result type.
/// </summary>
public interface IShopAdsResultListener {
    void OnAdsResult(ShopEntity entity, AdsResultComponent.Type value);
}
