using UnityEngine;

/// <summary>
/// Callback OnTimeRemaining, giving a GameEntity and a float value.
/// </summary>
public interface IGameTimeRemainingListener {
    void OnTimeRemaining(GameEntity entity, float value);
}
