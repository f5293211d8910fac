/*
 * Callback OnAnyPreparationShock, whose single parameter is the AbilityEntity.
 */
using UnityEngine;

public interface IAnyPreparationShockListener {
    void OnAnyPreparationShock(AbilityEntity entity);
}
