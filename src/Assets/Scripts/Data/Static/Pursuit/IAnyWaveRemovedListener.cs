/*
 * Paired by name with IAnyWaveListener; its callback receives only the PursuitEntity.
 */
using UnityEngine;

public interface IAnyWaveRemovedListener {
    void OnAnyWaveRemoved(PursuitEntity entity);
}
