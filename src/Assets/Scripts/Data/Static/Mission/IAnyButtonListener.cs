using UnityEngine;

/// <summary>
/// Callback OnAnyButton, whose only parameter is the MissionEntity.
/// </summary>
public interface IAnyButtonListener {
    void OnAnyButton(MissionEntity entity);
}
