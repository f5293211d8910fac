/*
 * Callback that receives a shell entity's quantity value together with its max value.
 */
using UnityEngine;

public interface IShellQuantityListener {
    void OnQuantity(ShellEntity entity, int value, int maxValue);
}
