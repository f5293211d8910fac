using UnityEngine;

/// <summary>
/// Callback OnTimeValidationStatus, giving a GameEntity and a TimeValidationStatus value.
/// </summary>
public interface IGameTimeValidationStatusListener {
    void OnTimeValidationStatus(GameEntity entity, TimeValidationStatus value);
}
