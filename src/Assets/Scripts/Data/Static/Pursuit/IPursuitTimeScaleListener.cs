/*
 * Subscribers are stored in PursuitTimeScaleListenerComponent; the callback gets a PursuitEntity
 * and a float scale.
 */
using UnityEngine;

public interface IPursuitTimeScaleListener {
    void OnTimeScale(PursuitEntity entity, float value);
}
