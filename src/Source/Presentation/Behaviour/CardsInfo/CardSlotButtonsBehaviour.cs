using Entitas;
using UnityEngine;

// The slot card's buttons by its state: Delete on a card in the slot, Empty on an empty place, none on a locked place.
public class CardSlotButtonsBehaviour : MonoBehaviour, IEventListener, ICardAnyCardListener, ICardAnyCardRemovedListener {

	[SerializeField] private GameObject deleteButton;
	[SerializeField] private GameObject emptyButton;

	private CardEntity cardEntity;
	
	public void CreateListeners(IEntity entity) {
		cardEntity = (CardEntity) entity;
		cardEntity.AddCardAnyCardListener(this);
		cardEntity.AddCardAnyCardRemovedListener(this);

		if (cardEntity.hasCard) {
			OnAnyCard(cardEntity, cardEntity.card.type);
		}
		else {
			OnAnyCardRemoved(cardEntity);
		}
	}

	public void DestroyListeners() {
		cardEntity.RemoveCardAnyCardListener(this);
		cardEntity.RemoveCardAnyCardRemovedListener(this);
	}

	public void OnAnyCard(CardEntity entity, CardType type) {
		if (cardEntity != entity) {
			return;
		}
		deleteButton.SetActive(type != CardType.None);
		emptyButton.SetActive(type == CardType.None);
	}

	public void OnAnyCardRemoved(CardEntity entity) {
		if (cardEntity != entity) {
			return;
		}
		deleteButton.SetActive(false);
		emptyButton.SetActive(false);
	}
}
