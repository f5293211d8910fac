/*
 * Single-method callback that receives only the ShopEntity, with no extra value.
 */
using UnityEngine;

public interface IAnyBankCellListener {
    void OnAnyBankCell(ShopEntity entity);
}
