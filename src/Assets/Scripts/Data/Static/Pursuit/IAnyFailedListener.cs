/*
 * Single-method callback that receives only the PursuitEntity, with no payload.
 */
using UnityEngine;

public interface IAnyFailedListener {
    void OnAnyFailed(PursuitEntity entity);
}
