using UnityEngine;

/// <summary>
/// Callback OnMissionReward, giving a MissionEntity and a MissionRewardWeight value.
/// </summary>
public interface IMissionRewardListener {
    void OnMissionReward(MissionEntity entity, MissionRewardWeight value);
}
