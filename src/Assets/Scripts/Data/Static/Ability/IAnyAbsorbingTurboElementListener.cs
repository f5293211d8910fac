/*
 * Callback OnAnyAbsorbingTurboElement, which receives only the AbilityEntity and no payload.
 */
using UnityEngine;

public interface IAnyAbsorbingTurboElementListener {
    void OnAnyAbsorbingTurboElement(AbilityEntity entity);
}
