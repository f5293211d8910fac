using UnityEngine;

/// <summary>
/// Callback that receives a vibration entity and its remaining time as a float.
/// </summary>
public interface IVibrationTimeRemainingListener {
    void OnTimeRemaining(VibrationEntity entity, float value);
}
