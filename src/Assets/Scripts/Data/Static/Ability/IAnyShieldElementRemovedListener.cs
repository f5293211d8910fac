/*
 * Callback OnAnyShieldElementRemoved, which takes only the AbilityEntity.
 */
using UnityEngine;

public interface IAnyShieldElementRemovedListener {
    void OnAnyShieldElementRemoved(AbilityEntity entity);
}
