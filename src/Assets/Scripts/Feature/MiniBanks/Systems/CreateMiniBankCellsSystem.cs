/*
 * Fills a coins or gems mini bank popup with one shop cell once the popup has its type, bank
 * currency and difference. The bank service picks offers for that currency and difference, and the
 * first offer decides which kind of cell is created.
 */
using System;
using System.Collections.Generic;
using Entitas;

public sealed class CreateMiniBankCellsSystem : ReactiveSystem<UiEntity>
{
    private readonly BankService bankService;
    
    private readonly ShopData shopData;

    public CreateMiniBankCellsSystem(Contexts contexts, Services services) : base(contexts.ui)
    {
        shopData = Data.ShopData;
        bankService = services.BankService;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        // Any of the three additions triggers; the filter waits until all three are present.
        return context.CreateCollector(
            UiMatcher.Popup.Added(), UiMatcher.BankType.Added(), UiMatcher.MiniBankDifference.Added());
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.hasPopup && (entity.popup.type == PopupType.MiniBankCoins || entity.popup.type == PopupType.MiniBankGems) && entity.hasBankType && entity.hasMiniBankDifference;
    }

    protected override void Execute(List<UiEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            ShopCurrencyData[] shopCurrencyDataList = bankService.GetShopCurrencyDataForMiniBank(entities[i].bankType.currencyType, entities[i].miniBankDifference.value);
            // Takes at most the first offer: an empty array creates no cell, and an array of three
            // still creates one.
            for (int j = 0; j < Math.Min(1, shopCurrencyDataList.Length); j++)
            {
                // Coin and gem offers become the matching free cell from the shop data; offers in
                // other currencies get a regular cell built from the offer itself.
                if (shopCurrencyDataList[j].currencyType == CurrencyType.Coin)
                {
                    bankService.CreateShopFreeCurrencyCell(shopData.shopItems.coinsFreeData, entities[i]);
                }
                else if (shopCurrencyDataList[j].currencyType == CurrencyType.Gem)
                {
                    bankService.CreateShopFreeCurrencyCell(shopData.shopItems.gemsFreeData, entities[i]);
                }
                else
                {
                    bankService.CreateShopCurrencyCell(shopCurrencyDataList[j], entities[i]);
                }
            }
        }
    }
}
