using UnityEngine;

/// <summary>
/// Callback that applies a float value to a Unity particle system.
/// </summary>
public interface IVfxValueEffector {
    void OnValue(ParticleSystem system, float value);
}
