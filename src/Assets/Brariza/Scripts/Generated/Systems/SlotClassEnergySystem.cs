/*
 * Recomputes the class-energy-reduced flag on every card against the car of a slot entity once it
 * has both a slot and the selected flag. It applies the same flag rule as
 * SlotClassByCardEnergySystem, but is triggered by slot selection rather than by card changes.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class SlotClassEnergySystem : ReactiveSystem<SlotEntity> {

    readonly IGroup<CardEntity> cards;

    public SlotClassEnergySystem(Contexts contexts, Services services) : base(contexts.slot) {
        cards = contexts.card.GetGroup(CardMatcher.AllOf(
            CardMatcher.Card
        ));
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context) {
        // AllOf fires when an entity comes to have both components, e.g. on selection, or when its
        // slot is replaced while selected.
        return context.CreateCollector(SlotMatcher.AllOf(
            SlotMatcher.Slot,
            SlotMatcher.Selected
        ));
    }

    protected override bool Filter(SlotEntity entity) {
        // Rechecked because either component may be gone, or the slot null, by the time the
        // collector is drained.
        return entity.hasSlot && entity.slot.slot != null && entity.isSelected;
    }

    protected override void Execute(List<SlotEntity> entities) {
        // If several selected slots arrive in one batch, each pass rewrites every card, so the
        // last slot's car decides.
        foreach (var e in entities) {
            var carData = Data.Cars.GetCarData(e.slot.slot.shell.carType);

            // Loops the live group without a snapshot; setting the flag doesn't change membership
            // of a Card-only group.
            foreach (var cardE in cards) {

                cardE.isClassEnergyReduced = false;

                // None-type cards stay cleared.
                if (cardE.card.type == CardType.None) continue;

                var cardData = Data.Cards.GetCardData(cardE.card.type);

                cardE.isClassEnergyReduced = carData.classType == cardData.classType;
            }
        }
    }
}
