/*
 * Creates the feature entries for a card popup: when a UI entity holds both Popup and CardHandler,
 * the handled card's ability data supplies a feature list, and each entry becomes a card-context
 * entity with that popup type's CardFeature asset, its list position as ActiveInScroll index, a
 * UiHandler back to the popup, and a pooled view. CleanupCardFeaturesSystem destroys them once the
 * popup goes.
 */
using System.Collections.Generic;
using Entitas;

public sealed class InitCardFeaturesSystem : ReactiveSystem<UiEntity> {
  readonly CardContext cardContext;

  public InitCardFeaturesSystem(Contexts contexts, Services services) : base(contexts.ui) {
    cardContext = contexts.card;
  }

  protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
    return context.CreateCollector(
      UiMatcher.AllOf(UiMatcher.Popup, UiMatcher.CardHandler)
    );
  }

  protected override bool Filter(UiEntity entity) {
    return entity.hasPopup && entity.hasCardHandler;
  }

  protected override void Execute(List<UiEntity> entities) {
    foreach (var entity in entities) {
      var featureInfos = Data.Cards.GetCardAbilityData(entity.cardHandler.handler.card.type).featureInfos;
      for (var i = 0; i < featureInfos.Count; i++) {
        var featureInfo = featureInfos[i];
        var cardFeature = cardContext.CreateEntity();
        cardFeature.AddCardFeature(featureInfo, entity.cardHandler.handler);

        var asset = Data.Assets.popups[entity.popup.type].elements[ScreenElementType.CardFeature];
        cardFeature.AddAsset(asset);

        cardFeature.AddActiveInScroll(i);

        cardFeature.AddUiHandler(entity);
        cardFeature.isPoolView = true;
      }
    }
  }
}
