/*
 * Fills a currency shop cell from its item data and turns on its ribbon. Each handler compares the
 * event's entity with the cell bound in CreateListeners and returns if they differ, so one cell's
 * data never lands in another cell's view.
 */
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class CurrencyShopCellVisualBehaviour : MonoBehaviour, IEventListener, IAnyRibbonListener,
                                                      IAnyShopItemDataListener
{
    [SerializeField] private RectTransform mostPopularRibbon;
    [SerializeField] private RectTransform bestValueRibbon;

    [Space]
    [SerializeField] private Image mainImage;
    [SerializeField] private Image currencyIcon;

    [Space]
    [SerializeField] private TextMeshProUGUI nameText;
    [SerializeField] private TextMeshProUGUI currencyAmountText;

    /// <summary>
    /// Set in CreateListeners; both handlers and DestroyListeners use it, so it must be set before
    /// any event or teardown.
    /// </summary>
    private ShopEntity cell;


    #region Listener

    public void CreateListeners(IEntity entity)
    {
        cell = entity as ShopEntity;

        cell.AddAnyRibbonListener(this);
        cell.AddAnyShopItemDataListener(this);
    }

    public void DestroyListeners()
    {
        cell.RemoveAnyRibbonListener(this);
        cell.RemoveAnyShopItemDataListener(this);
    }

    #endregion


    #region Event Handlers

    public void OnAnyRibbon(ShopEntity entity, BankCellRibbonType type)
    {
        if (cell != entity)
        {
            return;
        }

        // MostPopular and BestValue each show their own ribbon, and any other type shows neither.
        // A ribbon that has been shown is never hidden here.
        switch (type)
        {
            case BankCellRibbonType.MostPopular:
                mostPopularRibbon.gameObject.SetActive(true);
                break;
            case BankCellRibbonType.BestValue:
                bestValueRibbon.gameObject.SetActive(true);
                break;
        }
    }

    public void OnAnyShopItemData(ShopEntity entity, BaseShopItemData value)
    {
        if (cell != entity)
        {
            return;
        }

        ShopCurrencyData data = value as ShopCurrencyData;

        mainImage.sprite = data.mainSprite;
        // Resizes the image to the new sprite's pixel size, so the layout follows each sprite's
        // own dimensions instead of stretching it into a fixed rect.
        mainImage.SetNativeSize();

        currencyIcon.sprite = data.currencyIcon;

        nameText.SetText(data.name);
        // The amount is shown as a plain integer string; an amount of 500 shows as "500".
        currencyAmountText.SetText(data.currencyAmount.ToString());
    }

    #endregion
}
