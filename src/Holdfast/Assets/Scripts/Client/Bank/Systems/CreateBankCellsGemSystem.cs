/*
 * When the shop screen entity gets the Gem shop type, creates one free-gem cell through the bank
 * service and puts it first in the scroll.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateBankCellsGemSystem : ReactiveSystem<UiEntity>
{
    private readonly BankService bankService;
    private readonly ShopData shopData;

    public CreateBankCellsGemSystem(Contexts contexts, Services services)
        : base(contexts.ui)
    {
        shopData = Data.ShopData;
        bankService = services.BankService;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        // Either component being added triggers collection; Filter then demands both, the Shop
        // screen and the Gem type.
        return context.CreateCollector(UiMatcher.Screen.Added(), UiMatcher.ShopType.Added());
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.hasScreen && entity.hasShopType &&
               entity.screen.type == ScreenType.Shop && entity.shopType.value == ShopType.Gem;
    }

    protected override void Execute(List<UiEntity> entities)
    {
        // Execute runs only with a non-empty filtered list, so the first entity is the shop
        // screen.
        UiEntity fsmHandler = entities[0];

        bankService.CreateShopFreeCurrencyCell(shopData.shopItems.gemsFreeData, fsmHandler).AddActiveInScroll(0);
    }
}
