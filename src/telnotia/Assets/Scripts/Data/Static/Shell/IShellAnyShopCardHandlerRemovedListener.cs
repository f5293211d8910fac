using UnityEngine;

/// <summary>
/// Callback raised when any shell entity's shop card handler is removed.
/// </summary>
public interface IShellAnyShopCardHandlerRemovedListener {
    void OnAnyShopCardHandlerRemoved(ShellEntity entity);
}
