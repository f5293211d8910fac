/*
 * Groups the hangar card systems into one Feature, so they initialize and execute in the order
 * added: card creation first, then the filtering block, then popup card features, slot card
 * sorting, and cleanup last.
 */
using Entitas;

public sealed class HangarCardsSystems : Feature {
  public HangarCardsSystems(Contexts contexts, Services services) {

    // Of these four, only InitScrollCardsSystem acts once at initialization; the next three react
    // to shell and slot entities.
    Add(new InitScrollCardsSystem(contexts, services));
    Add(new InitScrollShellCardsSystem(contexts, services));
    Add(new InitSlotShellCardsSystem(contexts, services));
    Add(new InitSlotCardsSystem(contexts, services));

    // --------------- Filters --------------- //
    Add(new SlotClassEnergySystem(contexts, services));
    Add(new SlotClassByCardEnergySystem(contexts, services));
    Add(new SlotClassEnergyReduceSystem(contexts, services));
    Add(new FilterScrollCardsBySlotSystem(contexts, services));
    Add(new FilterScrollCardsSystem(contexts, services));
    Add(new FilterScrollCardSystem(contexts, services));
    Add(new RemoveSelectedCardSystem(contexts, services));
    Add(new FillEmptyCardSystem(contexts, services));
    Add(new ScrollCandidateCardsSystem(contexts, services));
    Add(new RemoveCandidateCardsSystem(contexts, services));
    // --------------- Filters --------------- //

    Add(new InitCardFeaturesSystem(contexts, services));
    Add(new CleanupCardFeaturesSystem(contexts, services));

    // Sorting runs after the slot card creation added earlier in this list.
    Add(new SortSlotCardSystem(contexts, services));

    // Cleanup systems
    Add(new HangarCardCleanupSystem(contexts, services));
  }
}
