/*
 * Callback contract that receives a ShopEntity and a nested PurchaseResultComponent.Type value.
 */
using UnityEngine;

public interface IPurchaseResultListener {
    void OnPurchaseResult(ShopEntity entity, PurchaseResultComponent.Type value);
}
