/*
 * Creates the SlotShellCard entities for a shell entity that holds both Shell and SlotHandler and
 * is not yet Replaced. Each ability becomes a card whose level comes from the shell level, with
 * energy from card data and a ShellHandler link; the shell is then marked Replaced so later
 * triggers skip it.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class InitSlotShellCardsSystem : ReactiveSystem<ShellEntity> {
  readonly CardContext cardContext;

  public InitSlotShellCardsSystem(Contexts contexts, Services services) : base(contexts.shell) {
    cardContext = contexts.card;
  }

  protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
    return context.CreateCollector(ShellMatcher.AllOf(ShellMatcher.Shell, ShellMatcher.SlotHandler));
  }

  protected override bool Filter(ShellEntity entity) {
    return entity.hasShell && entity.hasSlotHandler && !entity.isReplaced;
  }

  protected override void Execute(List<ShellEntity> entities) {
    foreach (var e in entities) {
      var shell = e.shell.value;
      var abilities = shell.abilities;

      for (var i = 0; i < abilities.Count; i++) {
        var data = Data.Cards.GetCardData(abilities[i]);
        var cardEntity = cardContext.CreateEntity();
        cardEntity.AddCard(data.type);
        cardEntity.AddAsset(Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.SlotShellCard]);

        var cardLevel = Mathf.CeilToInt((shell.level + 1) / 2f);
        // Example: shell level 3 gives 2 at even positions and 3+1-2=2 at odd ones, then clamped
        // to MaxLevel.
        cardLevel = i % 2 != 0 ? shell.level + 1 - cardLevel : cardLevel;

        cardEntity.AddLevel(Mathf.Clamp(cardLevel, 0, data.MaxLevel));
        cardEntity.AddEnergy(data.General.energy);

        cardEntity.AddShellHandler(e);

        cardEntity.isPoolView = true;
      }

      e.isReplaced = true;
    }
  }
}
