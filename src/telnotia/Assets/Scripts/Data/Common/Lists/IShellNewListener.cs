/*
 * Callback raised when a shell entity is marked as new.
 */
using UnityEngine;

public interface IShellNewListener {
    void OnNew(ShellEntity entity);
}
