/*
 * Sets a typed card's energy from its card data whenever its class-energy-reduced flag is added or
 * removed: one less when flagged, the base value otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;

public sealed class SlotClassEnergyReduceSystem : ReactiveSystem<CardEntity> {

    public SlotClassEnergyReduceSystem(Contexts contexts, Services services) : base(contexts.card) {
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        // AddedOrRemoved, so both setting and clearing the flag recompute energy.
        return context.CreateCollector(CardMatcher.ClassEnergyReduced.AddedOrRemoved());
    }

    protected override bool Filter(CardEntity entity) {
        // Cards without a card component or of type None are dropped, so their energy keeps its
        // last value.
        return entity.hasCard && entity.card.type != CardType.None;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            var cardData = Data.Cards.GetCardData(e.card.type);
            if (e.isClassEnergyReduced) {
                // Clamped at zero: base 3 gives 2, base 0.5 gives 0 rather than -0.5.
                e.ReplaceEnergy(Mathf.Max(0f, cardData.General.energy - 1f));
            } else {
                e.ReplaceEnergy(cardData.General.energy);
            }
        }
    }
}
