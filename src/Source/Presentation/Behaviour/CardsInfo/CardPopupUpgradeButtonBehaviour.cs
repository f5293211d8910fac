/*
 * Upgrades the card type of the card handled by the popup's UI entity, then copies the new values
 * onto every card entity of that type.
 */
using Entitas;
using UnityEngine;

public class CardPopupUpgradeButtonBehaviour : MonoBehaviour, IEventListener {

	private CardEntity cardEntity;
	
	public void CreateListeners(IEntity entity) {
		cardEntity = ((UiEntity) entity).cardHandler.handler;
	}

	public void DestroyListeners() {
	}

	// Event
	public void UpgradeCard() {
		CardData data = Data.Cards.GetCardData(cardEntity.card.type);
		// In the callback given to TryUpgrade, each entity with Card and Quantity of this type
		// takes the data's new level and quantities.
		data.TryUpgrade(() => {
			foreach (CardEntity card in Contexts.sharedInstance.card.GetGroup(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.Quantity)).GetEntities()) {
				if (card.card.type == data.type) {
					card.ReplaceLevel(data.Level);
					card.ReplaceQuantity(data.Quantity, data.LevelQuantity);
				}
			}
		});
	}
}
