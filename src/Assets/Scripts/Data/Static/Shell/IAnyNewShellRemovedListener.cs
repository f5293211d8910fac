/*
 * Paired by name with IAnyNewShellListener; its callback receives only the ShellEntity.
 */
using UnityEngine;

public interface IAnyNewShellRemovedListener {
    void OnAnyNewShellRemoved(ShellEntity entity);
}
