/*
 * Callback OnAnyHarpoonElement, which passes just the AbilityEntity along.
 */
using UnityEngine;

public interface IAnyHarpoonElementListener {
    void OnAnyHarpoonElement(AbilityEntity entity);
}
