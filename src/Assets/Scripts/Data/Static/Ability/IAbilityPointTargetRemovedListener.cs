/*
 * Callback OnPointTargetRemoved, which carries only the AbilityEntity and no point.
 */
using UnityEngine;

public interface IAbilityPointTargetRemovedListener {
    void OnPointTargetRemoved(AbilityEntity entity);
}
