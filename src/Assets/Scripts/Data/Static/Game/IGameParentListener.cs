using UnityEngine;

/// <summary>
/// Callback OnParent, giving a GameEntity, a Transform and a worldPositionStays flag.
/// </summary>
public interface IGameParentListener {
    void OnParent(GameEntity entity, Transform value, bool worldPositionStays);
}
