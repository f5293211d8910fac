using UnityEngine;

/// <summary>
/// Callback OnBlur, whose only parameter is the GameEntity.
/// </summary>
public interface IGameBlurListener {
    void OnBlur(GameEntity entity);
}
