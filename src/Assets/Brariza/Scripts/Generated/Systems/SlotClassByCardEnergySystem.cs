/*
 * When card components are added or replaced, flags each typed card as class-energy-reduced if its
 * class equals the class of the car in the selected slot. That flag change triggers
 * SlotClassEnergyReduceSystem, added next in GameCarSystems, which sets the card's energy in the
 * same frame.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SlotClassByCardEnergySystem : ReactiveSystem<CardEntity> {

    public SlotClassByCardEnergySystem(Contexts contexts, Services services) : base(contexts.card) {
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.Card);
    }

    protected override bool Filter(CardEntity entity) {
        return entity.hasCard && entity.card.type != CardType.None;
    }

    protected override void Execute(List<CardEntity> entities) {
        // Reads the selected slot from the shared Contexts instance; with no slot selected the
        // whole batch is dropped, and those cards are not revisited until their card component
        // changes again.
        var selectedSlot = Contexts.sharedInstance.slot.selectedEntity;
        if (selectedSlot == null) return;
        var carData = Data.Cars.GetCarData(selectedSlot.slot.slot.shell.carType);

        foreach (var e in entities) {

            // Clearing then setting means a card that stays matched still fires removed and added
            // events, so the energy system recomputes it.
            e.isClassEnergyReduced = false;

            if (e.card.type == CardType.None) continue;

            var cardData = Data.Cards.GetCardData(e.card.type);

            // Equal classes give true; any other pair leaves the flag cleared.
            e.isClassEnergyReduced = carData.classType == cardData.classType;
        }
    }
}
