/*
 * Callback raised when a shell entity's new mark is removed.
 */
using UnityEngine;

public interface IShellNewRemovedListener {
    void OnNewRemoved(ShellEntity entity);
}
