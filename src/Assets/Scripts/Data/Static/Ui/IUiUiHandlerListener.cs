using UnityEngine;

/// <summary>
/// Callback raised when a UI entity gets another UI entity as its handler.
/// </summary>
public interface IUiUiHandlerListener {
    void OnUiHandler(UiEntity entity, UiEntity handler);
}
