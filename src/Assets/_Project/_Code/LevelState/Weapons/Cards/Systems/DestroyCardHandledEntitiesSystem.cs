/*
 * Cascades destruction inside the card context. When a card gains Destroyed, every card whose
 * cardHandler.handler is that same card is flagged Destroyed too. The newly flagged cards land in
 * this system's own collector, so a chain of handlers unwinds one link per execution.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyCardHandledEntitiesSystem : ReactiveSystem<CardEntity>
{
    readonly IGroup<CardEntity> handledCards;

    public DestroyCardHandledEntitiesSystem(Contexts contexts, Services services) : base(contexts.card)
    {
        handledCards = contexts.card.GetGroup(CardMatcher.CardHandler);
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context)
    {
        return context.CreateCollector(CardMatcher.Destroyed.Added());
    }

    /// <summary>
    /// Checks the flag again because it may have been removed between collection and execution.
    /// </summary>
    protected override bool Filter(CardEntity entity)
    {
        return entity.isDestroyed;
    }

    protected override void Execute(List<CardEntity> entities)
    {
        foreach (var entity in entities)
        {
            foreach (var card in handledCards)
            {
                if (card.cardHandler.handler == entity)
                {
                    card.isDestroyed = true;
                }
            }
        }
    }
}
