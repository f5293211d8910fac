/*
 * Spawns the hangar ShellCard entities for a shell entity that gains or replaces Shell while
 * having no SlotHandler. One card is made per ability, with the card data's own level and energy,
 * and linked back through ShellHandler so CleanupShellCardsSystem can destroy it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class InitScrollShellCardsSystem : ReactiveSystem<ShellEntity> {
  readonly CardContext cardContext;

  public InitScrollShellCardsSystem(Contexts contexts, Services services) : base(contexts.shell) {
    cardContext = contexts.card;
  }

  protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
    return context.CreateCollector(ShellMatcher.Shell);
  }

  protected override bool Filter(ShellEntity entity) {
    return entity.hasShell && !entity.hasSlotHandler && !entity.isReplaced;
  }

  protected override void Execute(List<ShellEntity> entities) {
    foreach (var se in entities) {
      var abilities = se.shell.value.abilities;
      foreach (var card in abilities) {
        var data = Data.Cards.GetCardData(card);
        var cardEntity = cardContext.CreateEntity();
        cardEntity.AddCard(data.type);

        var asset = Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.ShellCard];

        cardEntity.AddAsset(asset);
        cardEntity.AddLevel(data.Level);
        cardEntity.AddEnergy(data.General.energy);

        cardEntity.AddShellHandler(se);

        cardEntity.isPoolView = true;
      }

      // Marking the shell Replaced stops later Shell replacements from spawning duplicate cards.
      se.isReplaced = true;
    }
  }
}
