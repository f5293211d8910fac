/*
 * Callback contract that receives a PursuitEntity and an int cars-remaining count.
 */
using UnityEngine;

public interface ICarsRemainingListener {
    void OnCarsRemaining(PursuitEntity entity, int value);
}
