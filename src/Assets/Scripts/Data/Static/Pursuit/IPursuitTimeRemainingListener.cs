/*
 * Subscribers are stored in PursuitTimeRemainingListenerComponent; the callback receives a
 * PursuitEntity and a float.
 */
using UnityEngine;

public interface IPursuitTimeRemainingListener {
    void OnTimeRemaining(PursuitEntity entity, float value);
}
