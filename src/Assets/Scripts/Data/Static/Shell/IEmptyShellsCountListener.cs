/*
 * Callback contract that receives a ShellEntity and an int count.
 */
using UnityEngine;

public interface IEmptyShellsCountListener {
    void OnEmptyShellsCount(ShellEntity entity, int count);
}
