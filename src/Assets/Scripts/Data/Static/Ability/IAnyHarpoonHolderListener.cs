/*
 * Callback OnAnyHarpoonHolder, with the AbilityEntity as its sole parameter.
 */
using UnityEngine;

public interface IAnyHarpoonHolderListener {
    void OnAnyHarpoonHolder(AbilityEntity entity);
}
