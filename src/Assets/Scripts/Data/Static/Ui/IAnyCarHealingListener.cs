/*
 * Callback contract that receives a UiEntity and a float healing value.
 */
using UnityEngine;

public interface IAnyCarHealingListener {
    void OnAnyCarHealing(UiEntity entity, float value);
}
