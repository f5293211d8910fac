using UnityEngine;

/// <summary>
/// Callback OnGameMode, giving a MissionEntity and a GameMode value.
/// </summary>
public interface IMissionGameModeListener {
    void OnGameMode(MissionEntity entity, GameMode value);
}
