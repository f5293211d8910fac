using UnityEngine;

/// <summary>
/// Callback OnTimeValidationRequestedRemoved, which passes only the MissionEntity.
/// </summary>
public interface IMissionTimeValidationRequestedRemovedListener {
    void OnTimeValidationRequestedRemoved(MissionEntity entity);
}
