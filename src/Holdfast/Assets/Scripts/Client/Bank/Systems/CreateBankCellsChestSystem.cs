/*
 * Builds the chest shop when the shop screen entity gets the Chest shop type: an optional free
 * chest cell first, then one cell per entry in chestsData, each with a scroll position.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateBankCellsChestSystem : ReactiveSystem<UiEntity>
{
    private readonly BankService bankService;
    private readonly ShopData shopData;
    private readonly RankService rankService;

    public CreateBankCellsChestSystem(Contexts contexts, Services services)
        : base(contexts.ui)
    {
        shopData = Data.ShopData;
        bankService = services.BankService;
        rankService = services.RankService;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        return context.CreateCollector(UiMatcher.Screen.Added(), UiMatcher.ShopType.Added());
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.hasScreen && entity.hasShopType &&
               entity.screen.type == ScreenType.Shop && entity.shopType.value == ShopType.Chest;
    }

    protected override void Execute(List<UiEntity> entities)
    {
        UiEntity uiHandler = entities[0];

        ShopFreeChestData freeChestData = shopData.shopItems.chestFreeData;
        ShopEntity freeCell = null;
        // The free chest shows only once the highest rank reached is at least rankForShow.
        if (freeChestData.rankForShow <= rankService.GetMaxAchievedRank())
        {
            freeCell = bankService.CreateShopFreeChestCell(freeChestData, uiHandler);
            freeCell.AddActiveInScroll(0);
        }

        for (int i = 0, count = shopData.shopItems.chestsData.Length; i < count; i++)
        {
            ShopEntity cell = bankService.CreateShopChestCell(shopData.shopItems.chestsData[i], uiHandler);
            // Shifts the paid chests down by one when the free cell holds position 0; with three
            // chests that gives positions 1, 2, 3 instead of 0, 1, 2.
            int shellShopDataIndex = freeCell != null ? i + 1 : i;
            cell.AddActiveInScroll(shellShopDataIndex);
        }
    }
}
