using UnityEngine;

/// <summary>
/// Callback OnPlayer, with the GameEntity as its only argument.
/// </summary>
public interface IGamePlayerListener {
    void OnPlayer(GameEntity entity);
}
