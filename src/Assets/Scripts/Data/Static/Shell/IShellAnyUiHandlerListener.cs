using UnityEngine;

/// <summary>
/// Callback raised when any shell entity gets a UI-entity handler.
/// </summary>
public interface IShellAnyUiHandlerListener {
    void OnAnyUiHandler(ShellEntity entity, UiEntity handler);
}
