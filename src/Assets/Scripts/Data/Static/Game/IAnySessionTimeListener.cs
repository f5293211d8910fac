using UnityEngine;

/// <summary>
/// Callback OnAnySessionTime, giving a GameEntity and a float value.
/// </summary>
public interface IAnySessionTimeListener {
    void OnAnySessionTime(GameEntity entity, float value);
}
