using UnityEngine;

/// <summary>
/// Callback OnTimeScaleRemoved, which receives only the GameEntity.
/// </summary>
public interface IGameTimeScaleRemovedListener {
    void OnTimeScaleRemoved(GameEntity entity);
}
