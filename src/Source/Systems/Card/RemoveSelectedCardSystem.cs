/*
 * Keeps card selection exclusive: when a card gains Selected, every other card in the selected
 * group loses it. GetEntities returns an array snapshot, so clearing flags while looping does not
 * disturb iteration.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RemoveSelectedCardSystem : ReactiveSystem<CardEntity> {
  readonly CardContext cardContext;

  public RemoveSelectedCardSystem(Contexts contexts, Services services) : base(contexts.card) {
    cardContext = contexts.card;
  }

  protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
    return context.CreateCollector(CardMatcher.Selected);
  }

  protected override bool Filter(CardEntity entity) {
    return entity.isSelected;
  }

  protected override void Execute(List<CardEntity> entities) {
    foreach (var addedCard in entities) {
      var selectedEntities = cardContext.GetGroup(CardMatcher.Selected).GetEntities();
      foreach (var c in selectedEntities) {
        if (!c.Equals(addedCard)) {
          c.isSelected = false;
        }
      }
    }
  }
}
