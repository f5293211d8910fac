using UnityEngine;

/// <summary>
/// Callback OnParent, giving an EmitterEntity, a Transform and a worldPositionStays flag.
/// </summary>
public interface IEmitterParentListener {
    void OnParent(EmitterEntity entity, Transform value, bool worldPositionStays);
}
