using UnityEngine;

/// <summary>
/// Callback raised when a vibration entity's time-remaining component is removed.
/// </summary>
public interface IVibrationTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(VibrationEntity entity);
}
