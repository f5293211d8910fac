/*
 * Callback OnAnyDroneDuration, giving an AbilityEntity and a float time.
 */
using UnityEngine;

public interface IAnyDroneDurationListener {
    void OnAnyDroneDuration(AbilityEntity entity, float time);
}
