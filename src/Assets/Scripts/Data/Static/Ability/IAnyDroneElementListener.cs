/*
 * Callback OnAnyDroneElement, giving an AbilityEntity together with its DroneAbilityInfo.
 */
using UnityEngine;

public interface IAnyDroneElementListener {
    void OnAnyDroneElement(AbilityEntity entity, DroneAbilityInfo info);
}
