/*
 * Callback contract that receives a PursuitEntity and an int score value.
 */
using UnityEngine;

public interface IAnyScoreListener {
    void OnAnyScore(PursuitEntity entity, int value);
}
