using UnityEngine;

/// <summary>
/// Callback OnAnyUiHandler, giving a MissionEntity and a UiEntity as handler.
/// </summary>
public interface IMissionAnyUiHandlerListener {
    void OnAnyUiHandler(MissionEntity entity, UiEntity handler);
}
