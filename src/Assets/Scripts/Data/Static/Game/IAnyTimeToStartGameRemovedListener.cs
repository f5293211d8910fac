using UnityEngine;

/// <summary>
/// Callback OnAnyTimeToStartGameRemoved, which takes only the GameEntity.
/// </summary>
public interface IAnyTimeToStartGameRemovedListener {
    void OnAnyTimeToStartGameRemoved(GameEntity entity);
}
