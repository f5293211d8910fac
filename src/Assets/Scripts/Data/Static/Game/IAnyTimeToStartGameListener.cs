using UnityEngine;

/// <summary>
/// Callback OnAnyTimeToStartGame, giving a GameEntity and a float value.
/// </summary>
public interface IAnyTimeToStartGameListener {
    void OnAnyTimeToStartGame(GameEntity entity, float value);
}
