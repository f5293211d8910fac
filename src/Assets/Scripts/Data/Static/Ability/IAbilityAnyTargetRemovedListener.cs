/*
 * Callback OnAnyTargetRemoved, receiving just the AbilityEntity and no value.
 */
using UnityEngine;

public interface IAbilityAnyTargetRemovedListener {
    void OnAnyTargetRemoved(AbilityEntity entity);
}
