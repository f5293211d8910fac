/*
 * Callback OnPosition, giving a CameraEntity and a Vector3 value.
 */
using UnityEngine;

public interface ICameraPositionListener {
    void OnPosition(CameraEntity entity, Vector3 value);
}
