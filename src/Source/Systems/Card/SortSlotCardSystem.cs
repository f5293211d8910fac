/*
 * Reorders a slot's card views when a card holding SlotHandler gets Card added or replaced. For
 * that card's slot entity, views of None cards are moved to the end first and views of cards
 * without Card after them, leaving ability cards, then empty cards, then locked ones.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SortSlotCardSystem : ReactiveSystem<CardEntity> {
  readonly CardContext cardContext;
  readonly IGroup<CardEntity> activeSlotCards;
  readonly IGroup<CardEntity> lockedSlotCards;

  public SortSlotCardSystem(Contexts contexts, Services services) : base(contexts.card) {
    cardContext = contexts.card;
    activeSlotCards = cardContext.GetGroup(CardMatcher.AllOf(CardMatcher.View, CardMatcher.SlotHandler, CardMatcher.Card));
    lockedSlotCards = cardContext.GetGroup(CardMatcher.AllOf(CardMatcher.View, CardMatcher.SlotHandler)
      .NoneOf(CardMatcher.Card));
  }

  protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
    return context.CreateCollector(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.SlotHandler));
  }

  protected override bool Filter(CardEntity entity) {
    return entity.hasCard && entity.hasSlotHandler;
  }

  protected override void Execute(List<CardEntity> entities) {
    foreach (var e in entities) {
      foreach (var c in activeSlotCards.GetEntities()) {
        if (c.slotHandler.handler == e.slotHandler.handler) {
          if (c.card.type == CardType.None) {
            c.view.value.SetAsLastSibling();
          }
        }
      }
      // Running after the None pass puts locked cards last; cards without View are in neither
      // group and are not moved.
      foreach (var c in lockedSlotCards.GetEntities()) {
        if (c.slotHandler.handler == e.slotHandler.handler) {
          c.view.value.SetAsLastSibling();
        }
      }
    }
  }
}
