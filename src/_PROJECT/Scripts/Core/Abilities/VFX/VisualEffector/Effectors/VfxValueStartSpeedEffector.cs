/*
 * Sets particle start speed from a value, with each end of the random range taken from its own
 * VfxValueLerp mapping.
 */
using System;
using UnityEngine;

[Serializable]
public class VfxValueStartSpeedEffector : IVfxValueEffector {
    [SerializeField]
    VfxValueLerp minLerp;
    [SerializeField]
    VfxValueLerp maxLerp;

    public void OnValue(ParticleSystem system, float value) {
        var main = system.main;
        var startSpeed = main.startSpeed;
        startSpeed.constantMin = minLerp.GetValue(value);
        startSpeed.constantMax = maxLerp.GetValue(value);
        main.startSpeed = startSpeed;
    }
}
