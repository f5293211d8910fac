/*
 * Callback contract that receives a UiEntity and an int quantity.
 */
using UnityEngine;

public interface IAnyRewardsQuantityListener {
    void OnAnyRewardsQuantity(UiEntity entity, int value);
}
