/*
 * Callback OnAnyAbsorbingShieldElement, which receives only the AbilityEntity.
 */
using UnityEngine;

public interface IAnyAbsorbingShieldElementListener {
    void OnAnyAbsorbingShieldElement(AbilityEntity entity);
}
