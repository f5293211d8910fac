/*
 * Callback contract that receives a UiEntity and a ShopType value.
 */
using UnityEngine;

public interface IAnyShopTypeListener {
    void OnAnyShopType(UiEntity entity, ShopType value);
}
