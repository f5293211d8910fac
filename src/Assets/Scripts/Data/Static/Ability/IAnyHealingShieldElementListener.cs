/*
 * Callback OnAnyHealingShieldElement, which receives only the AbilityEntity.
 */
using UnityEngine;

public interface IAnyHealingShieldElementListener {
    void OnAnyHealingShieldElement(AbilityEntity entity);
}
