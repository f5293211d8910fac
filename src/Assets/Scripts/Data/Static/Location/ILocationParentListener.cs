using UnityEngine;

/// <summary>
/// Callback OnParent, giving a LocationEntity, a Transform and a worldPositionStays flag.
/// </summary>
public interface ILocationParentListener {
    void OnParent(LocationEntity entity, Transform value, bool worldPositionStays);
}
