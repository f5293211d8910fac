/*
 * Shows a claim button when a result chest exists and its type for the current league is not
 * Advertisement, which is the complement of ResultScreenChestForVideoState. Claiming gives the
 * chest to the player, returns to the hangar with a light vibration, and removes the click handler
 * so repeated taps do not add the chest again.
 */
using static Data;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(ResultScreenMainBehaviour))]
public class ResultScreenFreeChestState : MonoBehaviour {

	[SerializeField]
	[Required]
	private Button claimButton;

	private ResultScreenMainBehaviour mainBehaviour;

	#region MonoBehaviour

	private void Awake() {
		mainBehaviour = GetComponent<ResultScreenMainBehaviour>();
	}

	private void OnEnable() {
		bool visible = false;
		MetaEntity resultChestObserver = Contexts.sharedInstance.meta.resultScreenChestEntity;
		if (resultChestObserver != null) {
			var chestGiverData = Chests.GetChestGiverData(resultChestObserver.resultScreenChest.chestGiverID);
			var chestType = chestGiverData.ChestTypeByCurrentLeague;
			visible = chestType != ChestType.Advertisement;
		}

		claimButton.gameObject.SetActive(visible);

		claimButton.onClick.AddListener(ClaimButton_OnClick);
	}

	private void OnDisable() {
		claimButton.onClick.RemoveListener(ClaimButton_OnClick);
	}

	#endregion

	private void ClaimButton_OnClick() {
		// The button is shown only when the chest entity exists, so the context's unique chest
		// component is present here.
		Services.sharedInstance.ChestsService.AddChestToPlayer(Contexts.sharedInstance.meta.resultScreenChest.chestGiverID, false);
		Services.sharedInstance.GameService.SetGameStateWithSwitchPlane(GameState.HangarMain);

		Services.sharedInstance.VibrationService.CreateVibrationEntity(VibrationType.ImpactLight);

		claimButton.onClick.RemoveListener(ClaimButton_OnClick);
	}
}
