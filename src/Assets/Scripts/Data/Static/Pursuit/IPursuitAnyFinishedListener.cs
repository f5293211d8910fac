/*
 * Single-method callback that receives only the PursuitEntity, carrying no value.
 */
using UnityEngine;

public interface IPursuitAnyFinishedListener {
    void OnAnyFinished(PursuitEntity entity);
}
