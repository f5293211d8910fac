using UnityEngine;

/// <summary>
/// Callback OnMissionState, giving a MissionEntity and a MissionState value.
/// </summary>
public interface IMissionStateListener {
    void OnMissionState(MissionEntity entity, MissionState value);
}
