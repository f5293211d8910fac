/*
 * On a tap on an empty card, any current card selection is cleared and the card entity is flagged
 * as a use candidate for other systems to act on.
 */
using Entitas;
using UnityEngine;

public class CardEmptyButtonBehaviour : MonoBehaviour, IEventListener {

	private CardEntity cardEntity;
	
	public void CreateListeners(IEntity entity) {
		cardEntity = (CardEntity) entity;
	}

	public void DestroyListeners() {
	}

	public void TriggerEmptyCard() {
		if (Contexts.sharedInstance.card.isSelected) {
			Contexts.sharedInstance.card.isSelected = false;
		}
		cardEntity.isUseCandidate = true;
	}
}
