/*
 * Destroys the card entities created by InitPopupShellCardsSystem when their UI popup loses Popup
 * or ShellHandler. The filter admits only UI entities lacking both; then every card holding Card
 * and UiHandler is checked, and those whose handler equals the removed UI entity are flagged
 * isDestroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CleanupPopupShellCardsSystem : ReactiveSystem<UiEntity> {
  readonly CardContext cardContext;
  readonly IGroup<CardEntity> popupShellCards;

  public CleanupPopupShellCardsSystem(Contexts contexts, Services services) : base(contexts.ui) {
    cardContext = contexts.card;
    popupShellCards = contexts.card.GetGroup(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.UiHandler));
  }

  protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
    return context.CreateCollector(UiMatcher.AllOf(UiMatcher.Popup, UiMatcher.ShellHandler)
      .Removed());
  }

  protected override bool Filter(UiEntity entity) {
    return !entity.hasPopup && !entity.hasShellHandler;
  }

  protected override void Execute(List<UiEntity> entities) {
    foreach (var e in entities) {
      foreach (var c in popupShellCards) {
        if (c.uiHandler.handler.Equals(e)) {
          c.isDestroyed = true;
        }
      }
    }
  }
}
