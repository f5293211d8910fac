/*
 * Shop asset for a free amount of one currency, with the sprites used to show it.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Shop/Shop Free Currency Data", fileName = "Shop Free Currency Data")]
public sealed class ShopFreeCurrencyData : BaseShopItemData
{
    public new string name;
    public CurrencyType currencyType;
    public int currencyAmount;
    public Sprite mainSprite;
    public Sprite currencyIcon;
}
