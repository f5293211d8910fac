/*
 * Flags the bound card entity as selected when SelectCard runs; FillEmptyCardSystem reacts to that
 * flag being added.
 */
using Entitas;
using UnityEngine;

public class CardSelectButtonBehaviour : MonoBehaviour, IEventListener {

	private CardEntity cardEntity;
	
	public void CreateListeners(IEntity entity) {
		cardEntity = (CardEntity) entity;
	}

	public void DestroyListeners() {
	}

	// Event
	public void SelectCard() {
		cardEntity.isSelected = true;
	}
}
