using UnityEngine;

/// <summary>
/// Callback raised when any UI entity's shell handler is removed.
/// </summary>
public interface IUiAnyShellHandlerRemovedListener {
    void OnAnyShellHandlerRemoved(UiEntity entity);
}
