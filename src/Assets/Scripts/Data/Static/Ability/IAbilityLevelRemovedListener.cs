/*
 * Callback OnLevelRemoved, whose single parameter is the AbilityEntity it concerns.
 */
using UnityEngine;

public interface IAbilityLevelRemovedListener {
    void OnLevelRemoved(AbilityEntity entity);
}
