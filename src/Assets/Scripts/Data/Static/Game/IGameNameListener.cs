using UnityEngine;

/// <summary>
/// Callback OnName, giving a GameEntity and a string value.
/// </summary>
public interface IGameNameListener {
    void OnName(GameEntity entity, string value);
}
