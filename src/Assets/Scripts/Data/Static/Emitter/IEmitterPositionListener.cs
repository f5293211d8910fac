using UnityEngine;

/// <summary>
/// Callback OnPosition, giving an EmitterEntity and a Vector3 value.
/// </summary>
public interface IEmitterPositionListener {
    void OnPosition(EmitterEntity entity, Vector3 value);
}
