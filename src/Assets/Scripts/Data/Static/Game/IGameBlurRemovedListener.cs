using UnityEngine;

/// <summary>
/// Callback OnBlurRemoved, whose only parameter is the GameEntity.
/// </summary>
public interface IGameBlurRemovedListener {
    void OnBlurRemoved(GameEntity entity);
}
