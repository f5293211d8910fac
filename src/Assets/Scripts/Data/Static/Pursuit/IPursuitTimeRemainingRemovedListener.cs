/*
 * Subscribers are stored in PursuitTimeRemainingRemovedListenerComponent; the callback gets only
 * the PursuitEntity.
 */
using UnityEngine;

public interface IPursuitTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(PursuitEntity entity);
}
