/*
 * Callback OnTimeRemaining, giving an AbilityEntity and a float time value.
 */
using UnityEngine;

public interface IAbilityTimeRemainingListener {
    void OnTimeRemaining(AbilityEntity entity, float value);
}
