/*
 * Callback contract that receives a UiEntity and a float damage value.
 */
using UnityEngine;

public interface IAnyCarIncomingDamageListener {
    void OnAnyCarIncomingDamage(UiEntity entity, float value);
}
