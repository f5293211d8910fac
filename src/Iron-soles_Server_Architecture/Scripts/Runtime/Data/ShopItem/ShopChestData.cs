/*
 * Shop asset for a chest sold for a price. Its own name field hides the Unity object name.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Shop/Shop Chest Data", fileName = "Shop Chest Data")]
public sealed class ShopChestData : BaseShopItemData
{
    public new string name;
    public ChestType type;
    public string chestGiverId;
    public int price;
    public BankCellRibbonType ribbon;
}
