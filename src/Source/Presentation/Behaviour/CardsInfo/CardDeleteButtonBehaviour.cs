/*
 * Takes a card's ability out of the slot the card is attached to, then clears the card entity's
 * type, level, quantity and energy.
 */
using Entitas;
using UnityEngine;

public class CardDeleteButtonBehaviour : MonoBehaviour, IEventListener {

	private CardEntity cardEntity;
	
	public void CreateListeners(IEntity entity) {
		cardEntity = (CardEntity) entity;
	}

	public void DestroyListeners() {
	}
	
	// Event
	public void DeleteCardFromSlot() {
		if (!cardEntity.hasSlotHandler) {
			return;
		}
		
		SlotEntity slot = cardEntity.slotHandler.handler;
		// Only the first matching entry is removed; if the slot holds no ability of this type,
		// nothing changes and no sound plays.
		int abilityIndex = slot.slot.slot.abilities.FindIndex(c => c == cardEntity.card.type);
		if (abilityIndex >= 0) {
			slot.slot.slot.abilities.RemoveAt(abilityIndex);
			cardEntity.ReplaceCard(CardType.None);
			cardEntity.RemoveLevel();
			cardEntity.RemoveQuantity();
			cardEntity.RemoveEnergy();
			cardEntity.isRemoveCandidate = true;
			cardEntity.isRemoveCandidate = false;
			Services.sharedInstance.SoundService.PlaySound("ui_screens_hangar_ability_remove_from_slot");
		}
	}
}
