/*
 * Callback OnAnyTurboSlamElement, whose sole parameter is the AbilityEntity.
 */
using UnityEngine;

public interface IAnyTurboSlamElementListener {
    void OnAnyTurboSlamElement(AbilityEntity entity);
}
