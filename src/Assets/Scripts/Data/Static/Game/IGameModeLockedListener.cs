using UnityEngine;

/// <summary>
/// Callback OnGameModeLocked, giving a GameEntity and an int rank.
/// </summary>
public interface IGameModeLockedListener {
    void OnGameModeLocked(GameEntity entity, int rank);
}
