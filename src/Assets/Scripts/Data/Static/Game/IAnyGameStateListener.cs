using UnityEngine;

/// <summary>
/// Callback OnAnyGameState, giving a GameEntity and a GameState named state.
/// </summary>
public interface IAnyGameStateListener {
    void OnAnyGameState(GameEntity entity, GameState state);
}
