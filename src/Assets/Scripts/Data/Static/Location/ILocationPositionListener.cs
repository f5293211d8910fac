using UnityEngine;

/// <summary>
/// Callback OnPosition, giving a LocationEntity and a Vector3 value.
/// </summary>
public interface ILocationPositionListener {
    void OnPosition(LocationEntity entity, Vector3 value);
}
