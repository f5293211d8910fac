/// <summary>
/// Groups the shop screen's systems into one Entitas feature, which runs their initialize, execute,
/// cleanup and teardown steps in the order they are added.
/// </summary>
public class ShopStateSystems : Feature
{
    public ShopStateSystems(Contexts contexts, Services services)
    {
        // Runs first so the screen entity gets its ShopType, which the cell-creation systems below
        // react to.
        Add(new InitShopButtonsSystem(contexts, services));
        Add(new CreateBankCellsCarSystem(contexts, services));
        Add(new CreateBankCellsCardSystem(contexts, services));
        Add(new CreateBankCellsChestSystem(contexts, services));
        Add(new CreateBankCellsCoinSystem(contexts, services));
        Add(new CreateBankCellsGemSystem(contexts, services));
        Add(new InitScrollShellCardsSystem(contexts, services));
        Add(new ShopCardCleanupSystem(contexts, services));
    }
}
