/*
 * Paired by name with IAnyShellListener, but its callback omits the Shell value.
 */
using UnityEngine;

public interface IAnyShellRemovedListener {
    void OnAnyShellRemoved(ShellEntity entity);
}
