/*
 * Callback contract that receives a PursuitEntity and an int wave number.
 */
using UnityEngine;

public interface IPursuitAnyWaveNumberListener {
    void OnAnyWaveNumber(PursuitEntity entity, int value);
}
