using UnityEngine;

/// <summary>
/// Callback raised when any shell entity's selected mark is removed.
/// </summary>
public interface IShellAnySelectedRemovedListener {
    void OnAnySelectedRemoved(ShellEntity entity);
}
