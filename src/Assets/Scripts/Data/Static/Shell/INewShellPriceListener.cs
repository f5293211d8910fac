/*
 * Callback contract that receives a ShellEntity and an int price.
 */
using UnityEngine;

public interface INewShellPriceListener {
    void OnNewShellPrice(ShellEntity entity, int price);
}
