/*
 * Handles buying a chest from a shop cell with gems. CreateListeners binds the cell's entity, and
 * each item data event for that entity caches the chest data and price and shows the price.
 * BuyChest then either deducts the price from the gems entity and grants the chest's rewards, or
 * opens a mini bank for the shortfall. BuyChest relies on OnAnyShopItemData having run first,
 * because it reads the cached chest data.
 */
using System.Collections.Generic;
using Entitas;
using TMPro;
using UnityEngine;

public sealed class ChestShopCellBuyBehaviour : MonoBehaviour, IEventListener, IAnyShopItemDataListener
{
    private const string ShopChestEventPlacement = "shop_chest";

    [SerializeField] private TextMeshProUGUI priceText;

    private ShopEntity shopEntity;
    private ShopChestData chestData;

    /// <summary>
    /// Cached from the last item data event for this cell; it stays 0 until such an event arrives.
    /// </summary>
    private int price;


    public void BuyChest()
    {
        MetaEntity gems = Contexts.sharedInstance.meta.gemsEntity;

        // A price equal to the balance counts as affordable: with 50 gems and a price of 50, the
        // balance becomes 0.
        if (price <= gems.integer.value)
        {
            gems.ReplaceInteger(gems.integer.value - price);
            // A free chest (price 0) still grants its rewards but logs no spend analytics.
            if (price > 0)
                gems.AddCurrencyAnalyticsSpend(price, ContentClassType.Chest,
                                               chestData.type.ToString(), CurrencySpendType.BuyChest);

            shopEntity.RemoveUiHandler();
            Services.sharedInstance.RewardService.AddRewardsFromChest(chestData.chestGiverId,
                                                                      ChestPlacementType.Shop);
            Services.sharedInstance.VibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
            Services.sharedInstance.SoundService.PlaySound("ui_shop_button_buy");
        }
        else
        {
            // The mini bank asks only for the missing amount: with 30 gems and a price of 50, it
            // is created for 20.
            Services.sharedInstance.BankService.CreateMiniBank(CurrencyType.Gem, price - gems.integer.value);
            Services.sharedInstance.AnalyticsService.CreateFirebaseEvent("minibank_enter",
                                                                         new Dictionary<string, object>
                                                                         {
                                                                             { "placement", ShopChestEventPlacement },
                                                                             { "currency_type", CurrencyType.Gem }
                                                                         });
        }
    }


    #region Listener

    public void CreateListeners(IEntity entity)
    {
        shopEntity = entity as ShopEntity;

        shopEntity.AddAnyShopItemDataListener(this);
    }

    public void DestroyListeners()
    {
        shopEntity.RemoveAnyShopItemDataListener(this);
    }

    #endregion


    #region Event Handlers

    public void OnAnyShopItemData(ShopEntity entity, BaseShopItemData value)
    {
        // The item data listener reacts to data on any shop entity, so events for other cells are
        // dropped here.
        if (shopEntity != entity)
            return;

        chestData = value as ShopChestData;

        priceText.text = chestData.price.ToString();
        price = chestData.price;
    }

    #endregion
}
