/*
 * Callback OnParent, giving a CameraEntity, a Transform and a worldPositionStays flag.
 */
using UnityEngine;

public interface ICameraParentListener {
    void OnParent(CameraEntity entity, Transform value, bool worldPositionStays);
}
