using UnityEngine;

/// <summary>
/// Callback OnTimeRemainingRemoved, which passes only the MissionEntity.
/// </summary>
public interface IMissionTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(MissionEntity entity);
}
