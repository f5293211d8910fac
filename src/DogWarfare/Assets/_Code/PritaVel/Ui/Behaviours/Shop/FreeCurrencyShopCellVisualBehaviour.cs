/*
 * Fills a free currency cell's main image, currency icon, name and amount from its item data, and
 * ignores events for shop entities other than the bound one.
 */
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class FreeCurrencyShopCellVisualBehaviour : MonoBehaviour, IEventListener, IAnyShopItemDataListener
{
    [SerializeField] private Image mainImage;
    [SerializeField] private Image currencyIcon;

    [Space]
    [SerializeField] private TextMeshProUGUI nameText;
    [SerializeField] private TextMeshProUGUI currencyAmountText;

    private ShopEntity cell;


    #region Listener

    public void CreateListeners(IEntity entity)
    {
        cell = entity as ShopEntity;

        cell.AddAnyShopItemDataListener(this);
    }

    public void DestroyListeners()
    {
        cell.RemoveAnyShopItemDataListener(this);
    }

    #endregion


    #region Event Handlers

    public void OnAnyShopItemData(ShopEntity entity, BaseShopItemData value)
    {
        if (cell != entity)
        {
            return;
        }

        ShopFreeCurrencyData data = value as ShopFreeCurrencyData;

        mainImage.sprite = data.mainSprite;
        // Resizes the image to the sprite's native size, so sprites of different sizes are not
        // stretched.
        mainImage.SetNativeSize();

        currencyIcon.sprite = data.currencyIcon;

        nameText.SetText(data.name);
        // The amount is written as a plain integer string, with no formatting or separators.
        currencyAmountText.SetText(data.currencyAmount.ToString());
    }

    #endregion
}
