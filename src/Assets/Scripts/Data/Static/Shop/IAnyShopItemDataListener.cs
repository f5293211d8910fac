/*
 * Callback contract that receives a ShopEntity and a BaseShopItemData value.
 */
using UnityEngine;

public interface IAnyShopItemDataListener {
    void OnAnyShopItemData(ShopEntity entity, BaseShopItemData value);
}
