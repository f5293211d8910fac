/*
 * Destroys the card-feature entities made by InitCardFeaturesSystem when their popup UI entity
 * loses its Popup or CardHandler component. Only UI entities now lacking both pass the filter;
 * each one is compared with every feature's uiHandler reference, and matching features are flagged
 * isDestroyed instead of being removed here.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CleanupCardFeaturesSystem : ReactiveSystem<UiEntity> {
  readonly CardContext cardContext;
  readonly IGroup<CardEntity> features;

  public CleanupCardFeaturesSystem(Contexts contexts, Services services) : base(contexts.ui) {
    cardContext = contexts.card;
    features = contexts.card.GetGroup(CardMatcher.AllOf(
        CardMatcher.CardFeature, CardMatcher.UiHandler));
  }

  protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
    return context.CreateCollector(UiMatcher.AllOf(
        UiMatcher.Popup, UiMatcher.CardHandler).Removed());
  }

  protected override bool Filter(UiEntity entity) {
    return !entity.hasPopup && !entity.hasCardHandler;
  }

  protected override void Execute(List<UiEntity> entities) {
    foreach (var e in entities) {
      foreach (var feature in features) {
        if (feature.uiHandler.handler.Equals(e)) {
          feature.isDestroyed = true;
        }
      }
    }
  }
}
