/*
 * Destroys every shop bank cell whose UI handler is a popup that has just been marked destroyed,
 * so cells do not outlive their popup.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyBankCellsSystem : ReactiveSystem<UiEntity>
{
    private readonly IGroup<ShopEntity> bankCellsWithHandler;

    public DestroyBankCellsSystem(Contexts contexts, Services services) : base(contexts.ui)
    {
        bankCellsWithHandler = contexts.shop.GetGroup(ShopMatcher.AllOf(ShopMatcher.BankCell, ShopMatcher.UiHandler));
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        return context.CreateCollector(UiMatcher.Destroyed.Added());
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.hasPopup && entity.isDestroyed;
    }

    protected override void Execute(List<UiEntity> entities)
    {
        foreach (UiEntity entity in entities)
        {
            // Scans all bank cells for each destroyed popup, so work grows with popups times
            // cells.
            foreach (ShopEntity cell in bankCellsWithHandler)
            {
                // Reference comparison against the destroyed popup entity itself.
                if (cell.uiHandler.handler == entity)
                {
                    cell.isDestroyed = true;
                }
            }
        }
    }
}
