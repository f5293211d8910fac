/*
 * Callback OnHealingShieldRemoved, which carries just the CarEntity.
 */
using UnityEngine;

public interface IHealingShieldRemovedListener {
    void OnHealingShieldRemoved(CarEntity entity);
}
