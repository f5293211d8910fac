/*
 * Callback contract that receives the UiEntity alone, with no payload.
 */
using UnityEngine;

public interface IAnyAllRewardReceivedListener {
    void OnAnyAllRewardReceived(UiEntity entity);
}
