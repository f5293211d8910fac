/*
 * Callback OnBlur, whose sole argument is the CameraEntity.
 */
using UnityEngine;

public interface ICameraBlurListener {
    void OnBlur(CameraEntity entity);
}
