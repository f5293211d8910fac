/*
 * Callback OnAnyTurboSlamElementRemoved, whose sole parameter is the AbilityEntity.
 */
using UnityEngine;

public interface IAnyTurboSlamElementRemovedListener {
    void OnAnyTurboSlamElementRemoved(AbilityEntity entity);
}
