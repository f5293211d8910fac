/*
 * Applies the same scroll filtering as the card-triggered filters, but reacts to a slot entity
 * holding both Slot and Selected and reads abilities from that collected slot rather than the
 * context's selected entity. Cards are reset and re-indexed once per collected slot, so the last
 * slot in a batch decides the final scroll.
 */
using System.Collections.Generic;
using Entitas;

public sealed class FilterScrollCardsBySlotSystem : ReactiveSystem<SlotEntity> {
  readonly CardContext cardContext;
  readonly UiContext uiContext;
  readonly SlotContext slotContext;
  readonly IGroup<CardEntity> scrollCards;

  readonly List<CardEntity> activeInScrollCards;

  public FilterScrollCardsBySlotSystem(Contexts contexts, Services services) : base(contexts.slot) {
    cardContext = contexts.card;
    uiContext = contexts.ui;
    slotContext = contexts.slot;
    scrollCards = cardContext.GetGroup(CardMatcher.AllOf(CardMatcher.Card)
      .NoneOf(CardMatcher.ShellHandler, CardMatcher.SlotHandler, CardMatcher.UiHandler));

    activeInScrollCards = new List<CardEntity>();
  }

  protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context) {
    return context.CreateCollector(SlotMatcher.AllOf(
      SlotMatcher.Slot, SlotMatcher.Selected));
  }

  protected override bool Filter(SlotEntity entity) {
    // A null slot value is skipped, because the loop dereferences its shell and abilities.
    return entity.hasSlot && entity.slot.slot != null && entity.isSelected;
  }

  protected override void Execute(List<SlotEntity> entities) {
    uiContext.screenEntity.isEmptyCardsScroll = true;

    foreach (var se in entities) {

      // Cleared per slot so indices built for an earlier slot in the batch never carry over.
      activeInScrollCards.Clear();

      foreach (var ce in scrollCards.GetEntities()) {
        ce.isUnavailable = false;
        ce.ReplaceActiveInScroll(0);
        ce.RemoveActiveInScroll();

        var cardType = ce.card.type;

        var containsInShell = se.slot.slot.shell.abilities.Contains(cardType);
        var containsInSlot = se.slot.slot.abilities.Contains(cardType);
        var hasLevel = ce.hasLevel && ce.level.value > 0;
        var isActive = !containsInSlot && hasLevel;

        if (isActive) {
          activeInScrollCards.Add(ce);
        }

        ce.isUnavailable = isActive && containsInShell;
      }

      for (var i = 0; i < activeInScrollCards.Count; i++) {
        activeInScrollCards[i].AddActiveInScroll(i);
      }

      // Example: three cards at levels 0, 1 and 2, none in the slot, leave two active cards and
      // the flag false.
      uiContext.screenEntity.isEmptyCardsScroll = activeInScrollCards.Count == 0;
    }
  }
}
