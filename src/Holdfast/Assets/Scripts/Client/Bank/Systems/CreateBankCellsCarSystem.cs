/*
 * Builds the car shop list when the shop screen entity gets the Car shop type. It makes one header
 * cell that carries the remaining time. For each saved car it makes a pooled scroll cell and a
 * shell entity linked back to that cell through ShopCardHandler, so each car row has its own card
 * view.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateBankCellsCarSystem : ReactiveSystem<UiEntity>
{
    private readonly BankService bankService;
    private readonly ShopData shopData;
    private readonly ShopContext shopContext;
    private readonly ShellContext shellContext;

    public CreateBankCellsCarSystem(Contexts contexts, Services services)
        : base(contexts.ui)
    {
        shopData = Data.ShopData;
        bankService = services.BankService;
        shopContext = contexts.shop;
        shellContext = contexts.shell;
    }

    /// <summary>
    /// Collects when either Screen or ShopType is added, so the order in which the screen entity
    /// receives them does not matter; Filter then requires both.
    /// </summary>
    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        return context.CreateCollector(UiMatcher.Screen.Added(), UiMatcher.ShopType.Added());
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.hasScreen && entity.hasShopType &&
               entity.screen.type == ScreenType.Shop && entity.shopType.value == ShopType.Car;
    }

    protected override void Execute(List<UiEntity> entities)
    {
        // A reactive system calls Execute only when at least one entity passed Filter, so index 0
        // is the shop screen that owns every new cell.
        UiEntity uiHandler = entities[0];
        // Regenerates first so that the header's RemainingTime and the loop's SavedCars describe
        // the same car list.
        shopData.cars.TryRegenerateCars();

        ShopEntity cellHeader = shopContext.CreateEntity();
        cellHeader.isBankCell = true;
        cellHeader.AddAsset(Data.Assets.screens[ScreenType.Shop].elements[ScreenElementType.ShopCarHeader]);
        cellHeader.AddTimeRemaining(shopData.cars.RemainingTime);
        cellHeader.AddUiHandler(uiHandler);

        for (int i = 0; i < shopData.cars.SavedCars.Count; i++)
        {
            SavedShopCar savedCar = shopData.cars.SavedCars[i];
            Shell shell = savedCar.shell;

            ShopEntity cell = shopContext.CreateEntity();
            cell.isBankCell = true;
            cell.AddAsset(Data.Assets.screens[ScreenType.Shop].elements[ScreenElementType.ShopCar]);
            cell.AddUiHandler(uiHandler);
            cell.AddShopCarData(savedCar);
            // The loop index sets the cell's position in the scroll; the header gets no position.
            cell.AddActiveInScroll(i);
            cell.isPoolView = true;

            ShellEntity shellEntity = shellContext.CreateEntity();
            shellEntity.AddAsset(Data.Assets.screens[ScreenType.Shop].elements[ScreenElementType.Shell]);
            shellEntity.AddShopCardHandler(cell);
            shellEntity.AddShell(shell);
            shellEntity.AddLevel(shell.level);
            // Hidden saved cars set the Shirt flag on their shell entity.
            shellEntity.isShirt = savedCar.isHidden;
            shellEntity.isPoolView = true;
        }
    }
}
