using UnityEngine;

/// <summary>
/// Callback OnTimeScale, giving a GameEntity and a float scale value.
/// </summary>
public interface IGameTimeScaleListener {
    void OnTimeScale(GameEntity entity, float value);
}
