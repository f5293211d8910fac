/*
 * Callback OnTimeRemainingRemoved, which passes only the AbilityEntity.
 */
using UnityEngine;

public interface IAbilityTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(AbilityEntity entity);
}
