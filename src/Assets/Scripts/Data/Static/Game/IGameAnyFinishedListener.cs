using UnityEngine;

/// <summary>
/// Callback OnAnyFinished, which receives just the GameEntity.
/// </summary>
public interface IGameAnyFinishedListener {
    void OnAnyFinished(GameEntity entity);
}
