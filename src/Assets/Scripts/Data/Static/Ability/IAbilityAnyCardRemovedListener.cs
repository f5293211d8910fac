/*
 * Callback OnAnyCardRemoved, which receives only the affected AbilityEntity.
 */
using UnityEngine;

public interface IAbilityAnyCardRemovedListener {
    void OnAnyCardRemoved(AbilityEntity entity);
}
