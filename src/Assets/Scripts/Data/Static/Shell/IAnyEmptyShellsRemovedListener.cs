/*
 * Paired by name with IAnyEmptyShellsListener; its callback receives only the ShellEntity.
 */
using UnityEngine;

public interface IAnyEmptyShellsRemovedListener {
    void OnAnyEmptyShellsRemoved(ShellEntity entity);
}
