/*
 * Opens the card or shell-card info popup for the card entity bound in CreateListeners. Each
 * button creates a UI entity that carries the popup type, the card, the popup asset and the UI
 * root as parent. It marks that entity blurred and pooled, logs a card_info analytics event and
 * plays a sound.
 */
using Entitas;
using UnityEngine;

public class CardInfoButtonBehaviour : MonoBehaviour, IEventListener {
	
	private CardEntity cardEntity;
	
	// Event
	public void ShowCardInfo() {
		UiEntity popUiEntity = Contexts.sharedInstance.ui.CreateEntity();
		popUiEntity.AddPopup(PopupType.Card);
		popUiEntity.AddCardHandler(cardEntity);
		popUiEntity.AddAsset(Data.Assets.popups[PopupType.Card].popup);
		popUiEntity.AddParent(GameController.Instance.UiRoot, false);
		popUiEntity.isBlur = true;
		popUiEntity.isPoolView = true;
		SendCardInfoEvent();
		// A card at quantity 3 of max 5 plays the info sound, one at 5 of 5 plays the upgrade
		// sound, and a card with no quantity plays none.
		if (cardEntity.hasQuantity) {
			if (cardEntity.quantity.value < cardEntity.quantity.maxValue) {
				Services.sharedInstance.SoundService.PlaySound("ui_screens_hangar_ability_button_info");
			}
			else {
				Services.sharedInstance.SoundService.PlaySound("ui_screens_hangar_ability_button_upgrade");
			}
		}
	}
	
	// Event
	public void ShowShellCardInfo() {
		UiEntity popUiEntity = Contexts.sharedInstance.ui.CreateEntity();
		popUiEntity.AddPopup(PopupType.ShellCard);
		popUiEntity.AddCardHandler(cardEntity);
		popUiEntity.AddAsset(Data.Assets.popups[PopupType.ShellCard].popup);
		popUiEntity.AddParent(GameController.Instance.UiRoot, false);
		popUiEntity.isBlur = true;
		popUiEntity.isPoolView = true;
		SendCardInfoEvent();
		Services.sharedInstance.SoundService.PlaySound("ui_screens_hangar_ability_button_info");
	}
	
	private void SendCardInfoEvent() {
		Services.sharedInstance.AnalyticsService.CreateFirebaseEvent("card_info", null);
	}

	public void CreateListeners(IEntity entity) {
		cardEntity = (CardEntity) entity;
	}

	public void DestroyListeners() {
	}
}
