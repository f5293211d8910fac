/*
 * Shows a chest cell's title, chest icon and most popular ribbon. Both handlers return early
 * unless the event's entity is the one bound in CreateListeners.
 */
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class ChestShopCellVisualBehaviour : MonoBehaviour, IEventListener, IAnyShopItemDataListener,
                                                   IAnyRibbonListener
{
    [SerializeField] private TextMeshProUGUI titleText;
    [SerializeField] private Image chestImage;
    [SerializeField] private RectTransform mostPopularRoot;

    private ShopEntity shopEntity;


    #region Listener

    public void CreateListeners(IEntity entity)
    {
        shopEntity = entity as ShopEntity;

        shopEntity.AddAnyShopItemDataListener(this);
        shopEntity.AddAnyRibbonListener(this);
    }

    public void DestroyListeners()
    {
        shopEntity.RemoveAnyShopItemDataListener(this);
        shopEntity.RemoveAnyRibbonListener(this);
    }

    #endregion


    #region Event Handlers

    public void OnAnyShopItemData(ShopEntity entity, BaseShopItemData value)
    {
        if (shopEntity != entity)
            return;

        ShopChestData data = value as ShopChestData;

        titleText.text = data.name;
        // The icon is not taken from the item data; it is looked up by chest type in the shared
        // chest icon table.
        chestImage.sprite = Data.Chests.chestIcons[data.type];
    }

    public void OnAnyRibbon(ShopEntity entity, BankCellRibbonType type)
    {
        if (shopEntity != entity)
        {
            return;
        }

        // Only MostPopular shows the ribbon. Other ribbon types leave it as it is, and nothing
        // here hides it again.
        if (type == BankCellRibbonType.MostPopular)
        {
            mostPopularRoot.gameObject.SetActive(true);
        }
    }

    #endregion
}
