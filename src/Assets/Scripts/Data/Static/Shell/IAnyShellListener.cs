/*
 * AnyShellEventSystem calls this with a ShellEntity and that entity's Shell component value.
 */
using UnityEngine;

public interface IAnyShellListener {
    void OnAnyShell(ShellEntity entity, Shell value);
}
