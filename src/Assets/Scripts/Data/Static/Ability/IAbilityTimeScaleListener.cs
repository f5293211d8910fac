/*
 * Callback OnTimeScale, giving an AbilityEntity and a float scale value.
 */
using UnityEngine;

public interface IAbilityTimeScaleListener {
    void OnTimeScale(AbilityEntity entity, float value);
}
