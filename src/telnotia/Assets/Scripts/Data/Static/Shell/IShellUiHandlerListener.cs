using UnityEngine;

/// <summary>
/// Callback raised when a shell entity gets a UI-entity handler.
/// </summary>
public interface IShellUiHandlerListener {
    void OnUiHandler(ShellEntity entity, UiEntity handler);
}
