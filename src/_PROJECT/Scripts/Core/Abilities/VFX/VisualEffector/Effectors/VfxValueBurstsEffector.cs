/*
 * Sets every emission burst's particle count to value × valueRatio, clamped to 0..topClamp and
 * truncated; for example, 7 × 2 with a top of 10 gives 10.
 */
using System;
using UnityEngine;

[Serializable]
public sealed class VfxValueBurstsEffector : IVfxValueEffector {
    [SerializeField]
    VfxValueMultiplier multiplier;

    public void OnValue(ParticleSystem system, float value) {
        var mod = system.emission;
        var target = (int) Mathf.Clamp(value * multiplier.valueRatio, 0, multiplier.topClamp);
        for (int i = 0; i < mod.burstCount; i++) {
            var burst = mod.GetBurst(i);
            burst.count = target;
            mod.SetBurst(i, burst);
        }
    }
}
