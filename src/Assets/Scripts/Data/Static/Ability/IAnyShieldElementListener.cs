/*
 * Callback OnAnyShieldElement, with the AbilityEntity as its only argument.
 */
using UnityEngine;

public interface IAnyShieldElementListener {
    void OnAnyShieldElement(AbilityEntity entity);
}
