/*
 * Clears the RemoveCandidate flag from all cards once the unique UseCandidate flag is removed from
 * a card, undoing the marks that ScrollCandidateCardsSystem sets.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RemoveCandidateCardsSystem : ReactiveSystem<CardEntity> {
    private readonly CardContext cardContext;
    private readonly IGroup<CardEntity> removeCandidates;

    public RemoveCandidateCardsSystem(Contexts contexts, Services services) : base(contexts.card) {
        cardContext = contexts.card;
        removeCandidates = cardContext.GetGroup(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.RemoveCandidate));
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.UseCandidate.Removed());
    }

    /// <summary>
    /// Skips the batch entry if the card regained UseCandidate before execution.
    /// </summary>
    protected override bool Filter(CardEntity entity) {
        return !entity.isUseCandidate;
    }

    protected override void Execute(List<CardEntity> entities) {
        // GetEntities gives an array to loop over while clearing the flag drops each card out of
        // the group; the outer loop repeats the clearing per collected card, and passes after the
        // first find no cards left.
        foreach (var cardEntity in entities)
            foreach (var cardToRemove in removeCandidates.GetEntities())
                cardToRemove.isRemoveCandidate = false;
    }
}
