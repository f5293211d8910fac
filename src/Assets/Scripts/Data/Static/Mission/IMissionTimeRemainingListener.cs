using UnityEngine;

/// <summary>
/// Callback OnTimeRemaining, giving a MissionEntity and a float value.
/// </summary>
public interface IMissionTimeRemainingListener {
    void OnTimeRemaining(MissionEntity entity, float value);
}
