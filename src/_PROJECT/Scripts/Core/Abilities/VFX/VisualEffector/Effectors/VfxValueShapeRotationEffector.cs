/*
 * Rotates the particle emission shape about one axis by value × speedRatio, clamped to the slider
 * range.
 */
using System;
using UnityEngine;
using Sirenix.OdinInspector;

[Serializable]
public sealed class VfxValueShapeRotationEffector : IVfxValueEffector {
    [SerializeField]
    [MinMaxSlider(-180.0f, 180.0f, true)]
    Vector2 clamp;
    [SerializeField]
    float speedRatio;
    [SerializeField]
    Vector3 axis;

    public void OnValue(ParticleSystem system, float value) {
        var shape = system.shape;
        var rot = shape.rotation;
        // Only the first non-zero axis component, checked x then y then z, is used; for example,
        // value 30, ratio 2 and clamp -45..45 set 45. An all-zero axis leaves the rotation
        // unchanged.
        if (!Mathf.Approximately(Mathf.Abs(axis.x), 0)) {
            rot.x = Mathf.Clamp(value * speedRatio, clamp.x, clamp.y);
        }
        else if (!Mathf.Approximately(Mathf.Abs(axis.y), 0)) {
            rot.y = Mathf.Clamp(value * speedRatio, clamp.x, clamp.y);
        }
        else if (!Mathf.Approximately(Mathf.Abs(axis.z), 0)) {
            rot.z = Mathf.Clamp(value * speedRatio, clamp.x, clamp.y);
        }
        shape.rotation = rot;
    }
}
