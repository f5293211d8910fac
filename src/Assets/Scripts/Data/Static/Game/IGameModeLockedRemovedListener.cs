using UnityEngine;

/// <summary>
/// Callback OnGameModeLockedRemoved, which passes the GameEntity without a rank.
/// </summary>
public interface IGameModeLockedRemovedListener {
    void OnGameModeLockedRemoved(GameEntity entity);
}
