/*
 * Callback OnAnyEnergySpeedUp, whose only argument is the AbilityEntity.
 */
using UnityEngine;

public interface IAnyEnergySpeedUpListener {
    void OnAnyEnergySpeedUp(AbilityEntity entity);
}
