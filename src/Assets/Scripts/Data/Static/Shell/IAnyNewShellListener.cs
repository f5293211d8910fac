/*
 * Callback contract that receives the ShellEntity alone, without any value.
 */
using UnityEngine;

public interface IAnyNewShellListener {
    void OnAnyNewShell(ShellEntity entity);
}
