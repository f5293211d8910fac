using UnityEngine;

/// <summary>
/// Callback OnTimeValidationRequestedRemoved, carrying only the GameEntity.
/// </summary>
public interface IGameTimeValidationRequestedRemovedListener {
    void OnTimeValidationRequestedRemoved(GameEntity entity);
}
