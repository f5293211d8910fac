/*
 * Single-method callback that receives only the ShellEntity, with no extra data.
 */
using UnityEngine;

public interface IAnyEmptyShellsListener {
    void OnAnyEmptyShells(ShellEntity entity);
}
