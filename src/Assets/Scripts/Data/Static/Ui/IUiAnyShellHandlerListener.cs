using UnityEngine;

/// <summary>
/// Callback raised when any UI entity gets a shell-entity handler.
/// </summary>
public interface IUiAnyShellHandlerListener {
    void OnAnyShellHandler(UiEntity entity, ShellEntity handler);
}
