/*
 * When the shop screen entity gets the Coin shop type, creates one free-coin cell through the bank
 * service and puts it first in the scroll.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateBankCellsCoinSystem : ReactiveSystem<UiEntity>
{
    private readonly BankService bankService;
    private readonly ShopData shopData;

    public CreateBankCellsCoinSystem(Contexts contexts, Services services)
        : base(contexts.ui)
    {
        shopData = Data.ShopData;
        bankService = services.BankService;
    }

    /// <summary>
    /// Either component being added triggers collection; Filter then demands both, the Shop screen
    /// and the Coin type.
    /// </summary>
    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        return context.CreateCollector(UiMatcher.Screen.Added(), UiMatcher.ShopType.Added());
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.hasScreen && entity.hasShopType &&
               entity.screen.type == ScreenType.Shop && entity.shopType.value == ShopType.Coin;
    }

    protected override void Execute(List<UiEntity> entities)
    {
        // Execute runs only with a non-empty filtered list, so the first entity is the shop
        // screen.
        UiEntity uiHandler = entities[0];

        bankService.CreateShopFreeCurrencyCell(shopData.shopItems.coinsFreeData, uiHandler).AddActiveInScroll(0);
    }
}
