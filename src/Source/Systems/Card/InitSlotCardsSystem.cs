/*
 * Builds the card row of each slot entity whose slot is set: one entity per additional-ability
 * border, holding that border as lock number, linked through SlotHandler and pooled. Which Card
 * component each gets depends on its position relative to the shell's AdditionalAbilitiesCount.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class InitSlotCardsSystem : ReactiveSystem<SlotEntity> {
  readonly CardContext cardContext;

  public InitSlotCardsSystem(Contexts contexts, Services services) : base(contexts.slot) {
    cardContext = contexts.card;
  }

  protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context) {
    return context.CreateCollector(SlotMatcher.Slot);
  }

  protected override bool Filter(SlotEntity entity) {
    return entity.hasSlot && entity.slot.slot != null;
  }

  protected override void Execute(List<SlotEntity> entities) {
    foreach (var slotEntity in entities) {
      var shell = slotEntity.slot.slot.shell;
      var abilities = slotEntity.slot.slot.abilities;

      for (var i = 0; i < Data.Shells.Storage.additionalAbilitiesBorders.Length; i++) {
        var cardEntity = cardContext.CreateEntity();

        cardEntity.AddAsset(Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.SlotCard]);

        var additionalAbilitiesBorders = Data.Shells.Storage.additionalAbilitiesBorders[i];
        cardEntity.AddLockNumber(additionalAbilitiesBorders);
        // Example: 4 borders, AdditionalAbilitiesCount 2 and one slot ability give index 0 that
        // ability, index 1 a None card, and indexes 2 and 3 no Card, which SortSlotCardSystem
        // treats as locked.
        if (i < shell.AdditionalAbilitiesCount) {
          if (i < abilities.Count) {
            var data = Data.Cards.GetCardData(abilities[i]);
            cardEntity.AddCard(data.type);

            cardEntity.AddLevel(data.Level);
            cardEntity.AddQuantity(data.Quantity, data.LevelQuantity);
            cardEntity.AddEnergy(data.General.energy);
          } else {
            cardEntity.AddCard(CardType.None);
          }
        }

        cardEntity.AddSlotHandler(slotEntity);

        cardEntity.isPoolView = true;
      }
    }
  }
}
