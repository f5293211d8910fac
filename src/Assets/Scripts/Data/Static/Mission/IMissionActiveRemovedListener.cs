using UnityEngine;

/// <summary>
/// Callback OnActiveRemoved, which carries only the MissionEntity.
/// </summary>
public interface IMissionActiveRemovedListener {
    void OnActiveRemoved(MissionEntity entity);
}
