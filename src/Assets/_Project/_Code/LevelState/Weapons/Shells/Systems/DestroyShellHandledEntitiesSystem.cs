/*
 * Destroys the cards that depend on a destroyed shell. Each shell that gains Destroyed flags every
 * card whose shellHandler.handler is that shell. Those cards then reach the card context's
 * Destroyed collector, which DestroyCardHandledEntitiesSystem reacts to.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyShellHandledEntitiesSystem : ReactiveSystem<ShellEntity>
{
    readonly IGroup<CardEntity> handledCards;

    public DestroyShellHandledEntitiesSystem(Contexts contexts, Services services) : base(contexts.shell)
    {
        handledCards = contexts.card.GetGroup(CardMatcher.ShellHandler);
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context)
    {
        return context.CreateCollector(ShellMatcher.Destroyed.Added());
    }

    protected override bool Filter(ShellEntity entity)
    {
        return entity.isDestroyed;
    }

    protected override void Execute(List<ShellEntity> entities)
    {
        // The nested scan costs destroyed shells times handler cards; for example, 2 shells and 10
        // cards give 20 comparisons.
        foreach (var entity in entities)
        {
            foreach (var card in handledCards)
            {
                if (card.shellHandler.handler == entity)
                {
                    card.isDestroyed = true;
                }
            }
        }
    }
}
