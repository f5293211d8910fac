/*
 * Callback OnAnyDroneLaunch, giving an AbilityEntity and a float time.
 */
using UnityEngine;

public interface IAnyDroneLaunchListener {
    void OnAnyDroneLaunch(AbilityEntity entity, float time);
}
