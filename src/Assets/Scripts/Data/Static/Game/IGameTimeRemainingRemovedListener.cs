using UnityEngine;

/// <summary>
/// Callback OnTimeRemainingRemoved, which receives only the GameEntity.
/// </summary>
public interface IGameTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(GameEntity entity);
}
