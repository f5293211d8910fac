/*
 * Single-method callback that receives only the UiEntity, with no payload.
 */
using UnityEngine;

public interface IAnyGetRewardCardListener {
    void OnAnyGetRewardCard(UiEntity entity);
}
