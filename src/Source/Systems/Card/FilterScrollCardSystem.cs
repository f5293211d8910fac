/*
 * Rebuilds the hangar card scroll against the selected slot whenever a card without shell, slot or
 * UI handler gets Card added or replaced. Every free card is reset; those with level above zero
 * whose type the slot lacks become active, get consecutive ActiveInScroll indices, and turn
 * Unavailable if the slot's shell has that type.
 */
using System.Collections.Generic;
using Entitas;

public sealed class FilterScrollCardSystem : ReactiveSystem<CardEntity> {
  readonly CardContext cardContext;
  readonly UiContext uiContext;
  readonly SlotContext slotContext;
  readonly IGroup<CardEntity> scrollCards;

  readonly List<CardEntity> activeInScrollCards;

  public FilterScrollCardSystem(Contexts contexts, Services services) : base(contexts.card) {
    cardContext = contexts.card;
    uiContext = contexts.ui;
    slotContext = contexts.slot;
    scrollCards = cardContext.GetGroup(CardMatcher.AllOf(
      CardMatcher.Card).NoneOf(CardMatcher.ShellHandler, CardMatcher.SlotHandler,
        CardMatcher.UiHandler)
    );

    activeInScrollCards = new List<CardEntity>();
  }

  protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
    return context.CreateCollector(CardMatcher.Card);
  }

  protected override bool Filter(CardEntity entity) {
    return
      entity.hasCard &&
      entity.hasView &&
      entity.hasLevel &&
      !entity.hasShellHandler &&
      !entity.hasSlotHandler &&
      !entity.hasUiHandler
      ;
  }

  protected override void Execute(List<CardEntity> entities) {
    // Precondition: one slot entity is Selected and its slot value is set.
    var slot = slotContext.selectedEntity.slot.slot;

    uiContext.screenEntity.isEmptyCardsScroll = true;

    activeInScrollCards.Clear();

    foreach (var ce in scrollCards.GetEntities()) {
      ce.isUnavailable = false;
      // Replacing before removing makes sure the component exists, so the removal works whether or
      // not the card had an index.
      ce.ReplaceActiveInScroll(0);
      ce.RemoveActiveInScroll();

      var cardType = ce.card.type;

      var containsInShell = slot.shell.abilities.Contains(cardType);
      var containsInSlot = slot.abilities.Contains(cardType);
      var hasLevel = ce.hasLevel && ce.level.value > 0;
      var isActive = !containsInSlot && hasLevel;

      if (isActive) {
        activeInScrollCards.Add(ce);
      }

      // Example: a level 2 card absent from the slot but present in the shell ends active and
      // unavailable; one present in the slot ends neither.
      ce.isUnavailable = isActive && containsInShell;
    }

    for (var i = 0; i < activeInScrollCards.Count; i++) {
      activeInScrollCards[i].AddActiveInScroll(i);
    }

    uiContext.screenEntity.isEmptyCardsScroll = activeInScrollCards.Count == 0;
  }
}
