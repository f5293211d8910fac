/*
 * Shop asset for a pack of one currency, with its item id, amount, two sprites and a ribbon.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Shop/Shop Currency Data", fileName = "Shop Currency Data")]
public sealed class ShopCurrencyData : BaseShopItemData
{
    public string shopItemId;
    public new string name;
    public CurrencyType currencyType;
    public int currencyAmount;
    public Sprite mainSprite;
    public Sprite currencyIcon;
    public BankCellRibbonType ribbon;
}
