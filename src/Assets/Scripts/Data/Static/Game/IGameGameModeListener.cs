using UnityEngine;

/// <summary>
/// Callback OnGameMode, giving a GameEntity and a GameMode value.
/// </summary>
public interface IGameGameModeListener {
    void OnGameMode(GameEntity entity, GameMode value);
}
