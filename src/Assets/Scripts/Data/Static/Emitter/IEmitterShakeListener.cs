using UnityEngine;

/// <summary>
/// Callback OnEmitterShake, giving an EmitterEntity and a float duration.
/// </summary>
public interface IEmitterShakeListener {
    void OnEmitterShake(EmitterEntity entity, float duration);
}
