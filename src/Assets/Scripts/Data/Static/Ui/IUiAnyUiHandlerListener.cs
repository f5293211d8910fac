using UnityEngine;

/// <summary>
/// Callback raised when any UI entity gets another UI entity as its handler.
/// </summary>
public interface IUiAnyUiHandlerListener {
    void OnAnyUiHandler(UiEntity entity, UiEntity handler);
}
