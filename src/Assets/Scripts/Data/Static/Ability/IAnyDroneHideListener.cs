/*
 * Callback OnAnyDroneHide, giving an AbilityEntity and a float time.
 */
using UnityEngine;

public interface IAnyDroneHideListener {
    void OnAnyDroneHide(AbilityEntity entity, float time);
}
