/*
 * Creates, at initialization, one hangar card entity per entry in Data.Cards.cards with its level,
 * quantity, energy and new flag. Having no handler, these are the scroll cards the filter systems
 * work on.
 */
using Entitas;

public sealed class InitScrollCardsSystem : IInitializeSystem {
  readonly CardContext cardContext;

  public InitScrollCardsSystem(Contexts contexts, Services services) {
    cardContext = contexts.card;
  }

  public void Initialize() {
    foreach (var cd in Data.Cards.cards) {
      var entity = cardContext.CreateEntity();

      entity.AddCard(cd.type);

      var asset = Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.Card];
      entity.AddAsset(asset);

      entity.AddLevel(cd.Level);
      entity.AddQuantity(cd.Quantity, cd.LevelQuantity);
      entity.AddEnergy(cd.General.energy);
      entity.isNew = cd.IsNew;

      entity.isPoolView = true;
    }
  }
}
