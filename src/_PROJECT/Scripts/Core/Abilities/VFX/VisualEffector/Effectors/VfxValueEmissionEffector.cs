/*
 * Drives the emission rate over time from a value: value × valueRatio, clamped between 0 and
 * topClamp.
 */
using System;
using UnityEngine;

[Serializable]
public sealed class VfxValueEmissionEffector : IVfxValueEffector {
    [SerializeField]
    VfxValueMultiplier multiplier;

    public void OnValue(ParticleSystem system, float value) {
        var emission = system.emission;
        emission.rateOverTimeMultiplier = Mathf.Clamp(value * multiplier.valueRatio, 0, multiplier.topClamp);
    }
}
