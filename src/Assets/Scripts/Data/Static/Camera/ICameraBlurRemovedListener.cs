/*
 * Callback OnBlurRemoved, whose sole argument is the CameraEntity.
 */
using UnityEngine;

public interface ICameraBlurRemovedListener {
    void OnBlurRemoved(CameraEntity entity);
}
