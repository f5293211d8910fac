/*
 * Shop asset for a free chest, with its chest type, chest giver id and a rank value.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Shop/Shop Free Chest Data", fileName = "Shop Free Chest Data")]
public sealed class ShopFreeChestData : BaseShopItemData
{
    public new string name;
    public ChestType type;
    public string chestGiverId;
    public int rankForShow;
}
