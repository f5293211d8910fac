using UnityEngine;

/// <summary>
/// Callback OnHandlerRemoved, which passes only the GameEntity.
/// </summary>
public interface IGameHandlerRemovedListener {
    void OnHandlerRemoved(GameEntity entity);
}
