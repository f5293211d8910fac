/*
 * Callback contract that receives the PursuitEntity alone, with no extra data.
 */
using UnityEngine;

public interface IAnyWaveListener {
    void OnAnyWave(PursuitEntity entity);
}
