/*
 * Sets particle start lifetime from a value. The minimum is value × valueRatio clamped to
 * 0..topClamp, and the maximum is 0.1 above it.
 */
using System;
using UnityEngine;

[Serializable]
public sealed class VfxValueLifetimeEffector : IVfxValueEffector {
    [SerializeField]
    VfxValueMultiplier multiplier;

    public void OnValue(ParticleSystem system, float value) {
        var main = system.main;
        var lifetime = main.startLifetime;
        lifetime.constantMin = Mathf.Clamp(value * multiplier.valueRatio, 0, multiplier.topClamp);
        lifetime.constantMax = lifetime.constantMin + 0.1f;
        main.startLifetime = lifetime;
    }
}
