/*
 * Fills a Shell popup with cards once its UI entity has Popup and ShellHandler. Each shell ability
 * becomes a ShellCard with a level derived from the shell level, and each additional-ability
 * border adds a None SlotCard holding that border as lock number; all point back to the popup via
 * UiHandler.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class InitPopupShellCardsSystem : ReactiveSystem<UiEntity> {
  readonly CardContext cardContext;

  public InitPopupShellCardsSystem(Contexts contexts, Services services) : base(contexts.ui) {
    cardContext = contexts.card;
  }

  protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
    return context.CreateCollector(
      UiMatcher.AllOf(UiMatcher.Popup, UiMatcher.ShellHandler));
  }

  protected override bool Filter(UiEntity entity) {
    return entity.hasPopup && entity.popup.type == PopupType.Shell
      && entity.hasShellHandler;
  }

  protected override void Execute(List<UiEntity> entities) {
    foreach (var e in entities) {
      var shell = e.shellHandler.handler.shell.value;
      var abilities = shell.abilities;

      for (var i = 0; i < abilities.Count; i++) {
        var data = Data.Cards.GetCardData(abilities[i]);
        var cardEntity = cardContext.CreateEntity();
        cardEntity.AddCard(data.type);
        cardEntity.AddAsset(Data.Assets.popups[PopupType.Shell].elements[ScreenElementType.ShellCard]);
        // Example: shell level 4 gives ceil(5/2)=3 at even positions and 4+1-3=2 at odd ones;
        // level 0 gives 1 and 0, so an even and odd pair always sum to shell level plus one before
        // clamping.
        var cardLevel = Mathf.CeilToInt((shell.level + 1) / 2f);
        cardLevel = i % 2 != 0 ? shell.level + 1 - cardLevel : cardLevel;
        // Keeps the level between 0 and the card's MaxLevel.
        cardLevel = Mathf.Clamp(cardLevel, 0, data.MaxLevel);
        cardEntity.AddLevel(cardLevel);
        cardEntity.AddActiveInScroll(i);

        cardEntity.AddUiHandler(e);

        cardEntity.isPoolView = true;
      }

      for (var i = 0; i < Data.Shells.Storage.additionalAbilitiesBorders.Length; i++) {
        var shellCardEntity = cardContext.CreateEntity();
        shellCardEntity.AddCard(CardType.None);

        shellCardEntity.AddAsset(Data.Assets.popups[PopupType.Shell].elements[ScreenElementType.SlotCard]);
        var additionalAbilitiesBorders = Data.Shells.Storage.additionalAbilitiesBorders[i];
        shellCardEntity.AddLockNumber(additionalAbilitiesBorders);
        // Placeholder indices continue after the ability cards, e.g. 3 abilities and 2 borders
        // give 3 and 4.
        shellCardEntity.AddActiveInScroll(abilities.Count + i);

        shellCardEntity.AddUiHandler(e);

        shellCardEntity.isPoolView = true;
      }
    }
  }
}
