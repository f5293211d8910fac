/*
 * Callback contract that receives a UiEntity and a ShopButtonData value.
 */
using UnityEngine;

public interface IAnyShopButtonListener {
    void OnAnyShopButton(UiEntity entity, ShopButtonData value);
}
