using UnityEngine;

/// <summary>
/// Callback raised when any shell entity's slot handler is removed.
/// </summary>
public interface IShellAnySlotHandlerRemovedListener {
    void OnAnySlotHandlerRemoved(ShellEntity entity);
}
