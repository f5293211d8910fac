/*
 * Callback contract that receives a ShopEntity and a BankCellRibbonType value.
 */
using UnityEngine;

public interface IAnyRibbonListener {
    void OnAnyRibbon(ShopEntity entity, BankCellRibbonType type);
}
