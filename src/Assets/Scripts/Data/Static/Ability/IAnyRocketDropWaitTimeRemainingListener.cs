/*
 * Callback OnAnyRocketDropWaitTimeRemaining, giving an AbilityEntity and a float value.
 */
using UnityEngine;

public interface IAnyRocketDropWaitTimeRemainingListener {
    void OnAnyRocketDropWaitTimeRemaining(AbilityEntity entity, float value);
}
