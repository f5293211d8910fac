/*
 * Callback OnAnyDroneDurationRemoved, which takes the AbilityEntity and nothing else.
 */
using UnityEngine;

public interface IAnyDroneDurationRemovedListener {
    void OnAnyDroneDurationRemoved(AbilityEntity entity);
}
