using UnityEngine;

/// <summary>
/// Callback OnActive, which carries only the MissionEntity.
/// </summary>
public interface IMissionActiveListener {
    void OnActive(MissionEntity entity);
}
