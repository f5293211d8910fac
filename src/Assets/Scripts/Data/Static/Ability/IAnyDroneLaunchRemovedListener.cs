/*
 * Callback OnAnyDroneLaunchRemoved, which takes only the AbilityEntity.
 */
using UnityEngine;

public interface IAnyDroneLaunchRemovedListener {
    void OnAnyDroneLaunchRemoved(AbilityEntity entity);
}
