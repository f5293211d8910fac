using UnityEngine;

/// <summary>
/// Callback OnTimeValidationStatus, giving a MissionEntity and a TimeValidationStatus value.
/// </summary>
public interface IMissionTimeValidationStatusListener {
    void OnTimeValidationStatus(MissionEntity entity, TimeValidationStatus value);
}
