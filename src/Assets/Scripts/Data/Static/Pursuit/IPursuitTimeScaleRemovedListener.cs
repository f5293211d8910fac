/*
 * Subscribers are stored in PursuitTimeScaleRemovedListenerComponent; the callback gets only the
 * PursuitEntity.
 */
using UnityEngine;

public interface IPursuitTimeScaleRemovedListener {
    void OnTimeScaleRemoved(PursuitEntity entity);
}
