/*
 * Carries a shop entity's destruction into two other contexts. Shells and cards whose
 * shopCardHandler.handler is the destroyed shop entity get Destroyed set. Only the shop context is
 * watched here, and the flagged shells and cards are then picked up by the shell and card destroy
 * systems through their own triggers.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyShopCardHandledEntitiesSystem : ReactiveSystem<ShopEntity>
{
    /// <summary>
    /// These groups only hold entities that currently have ShopCardHandler, so entities without one
    /// are never scanned.
    /// </summary>
    readonly IGroup<ShellEntity> handledShells;
    readonly IGroup<CardEntity> handledCards;

    public DestroyShopCardHandledEntitiesSystem(Contexts contexts, Services services) : base(contexts.shop)
    {
        handledShells = contexts.shell.GetGroup(ShellMatcher.ShopCardHandler);
        handledCards = contexts.card.GetGroup(CardMatcher.ShopCardHandler);
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context)
    {
        return context.CreateCollector(ShopMatcher.Destroyed.Added());
    }

    protected override bool Filter(ShopEntity entity)
    {
        return entity.isDestroyed;
    }

    protected override void Execute(List<ShopEntity> entities)
    {
        foreach (var entity in entities)
        {
            foreach (var shell in handledShells)
            {
                // This is a reference comparison, so only handlers pointing at this exact entity
                // match.
                if (shell.shopCardHandler.handler == entity)
                {
                    shell.isDestroyed = true;
                }
            }

            foreach (var card in handledCards)
            {
                if (card.shopCardHandler.handler == entity)
                {
                    card.isDestroyed = true;
                }
            }
        }
    }
}
