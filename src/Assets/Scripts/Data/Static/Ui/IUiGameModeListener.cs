using UnityEngine;

/// <summary>
/// Callback that receives a UI entity and its game mode.
/// </summary>
public interface IUiGameModeListener {
    void OnGameMode(UiEntity entity, GameMode value);
}
