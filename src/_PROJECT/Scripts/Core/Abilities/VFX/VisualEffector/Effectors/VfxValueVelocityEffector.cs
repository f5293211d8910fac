/*
 * Sets a constant velocity over lifetime on one axis from a value: value × speedRatio, clamped to
 * the slider range.
 */
using System;
using UnityEngine;
using Sirenix.OdinInspector;

[Serializable]
public sealed class VfxValueVelocityEffector : IVfxValueEffector {
    [SerializeField]
    [MinMaxSlider(-20.0f, 20.0f, true)]
    Vector2 clamp;
    [SerializeField]
    float speedRatio;
    [SerializeField]
    Vector3 axis;

    public void OnValue(ParticleSystem system, float value) {
        var vel = system.velocityOverLifetime;
        ParticleSystem.MinMaxCurve curve;
        // Only the first non-zero axis component (x, then y, then z) is written, and an all-zero
        // axis changes nothing. For example, value 5, ratio 3 and clamp -10..10 give 10.
        if (!Mathf.Approximately(Mathf.Abs(axis.x), 0)) {
            curve = vel.x;
            float val = Mathf.Clamp(value * speedRatio, clamp.x, clamp.y);
            // Min and max are set equal so the velocity is fixed rather than random.
            curve.constantMax = val;
            curve.constantMin = val;
            vel.x = curve;
        }
        else if (!Mathf.Approximately(Mathf.Abs(axis.y), 0)) {
            curve = vel.y;
            float val = Mathf.Clamp(value * speedRatio, clamp.x, clamp.y);
            curve.constantMax = val;
            curve.constantMin = val;
            vel.y = curve;
        }
        else if (!Mathf.Approximately(Mathf.Abs(axis.z), 0)) {
            curve = vel.z;
            float val = Mathf.Clamp(value * speedRatio, clamp.x, clamp.y);
            curve.constantMax = val;
            curve.constantMin = val;
            vel.z = curve;
        }
    }
}
