/*
 * When a card held by a slot becomes the use candidate, marks every available scroll card as a
 * removal candidate, which RemoveCandidateCardsSystem later clears.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ScrollCandidateCardsSystem : ReactiveSystem<CardEntity>
{
    private readonly CardContext cardContext;
    private readonly IGroup<CardEntity> scrollCards;

    public ScrollCandidateCardsSystem(Contexts contexts, Services services) : base(contexts.card)
    {
        cardContext = contexts.card;
        // Scroll cards held by a shell, slot or UI handler are excluded, so only scroll cards with
        // none of those handlers are marked.
        scrollCards = cardContext.GetGroup(CardMatcher.AllOf(CardMatcher.Card, 
            CardMatcher.ActiveInScroll).NoneOf(CardMatcher.ShellHandler, CardMatcher.SlotHandler, CardMatcher.UiHandler));
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context)
    {
        // A matcher passed without Added or Removed collects on add, so the card is gathered once
        // it has both UseCandidate and SlotHandler.
        return context.CreateCollector(CardMatcher.AllOf(CardMatcher.UseCandidate, CardMatcher.SlotHandler));
    }

    protected override bool Filter(CardEntity entity)
    {
        return entity.isUseCandidate && entity.hasSlotHandler;
    }

    protected override void Execute(List<CardEntity> entities)
    {
        foreach (var card in entities)
        {
            foreach (var scrollCard in scrollCards)
            {
                // Unavailable scroll cards keep their current RemoveCandidate state.
                if(scrollCard.isUnavailable)
                    continue;
                
                scrollCard.isRemoveCandidate = true;

            }
        }
    }
}
