/*
 * Handles the open-for-video and skip buttons of the result chest, which are shown only when the
 * giver's chest type for the current league is Advertisement. Opening registers this component as
 * a one-shot ads-result listener on the chest entity, flags an ad request and locks both buttons
 * until OnAdsResult arrives. A watched ad grants the chest rewards. A skipped ad or a tap on skip
 * returns to the hangar and removes both click handlers, so later taps do nothing.
 */
using static Data;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(ResultScreenMainBehaviour))]
public class ResultScreenChestForVideoState : MonoBehaviour, IMetaAdsResultListener {

	[SerializeField]
	[Required]
	private Button openForVideoButton;
	[SerializeField]
	[Required] private Button skipButton;

	private ResultScreenMainBehaviour mainBehaviour;
	private MetaEntity resultChestAdsObserver;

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
			visible = chestType == ChestType.Advertisement;
		}

		openForVideoButton.gameObject.SetActive(visible);
		skipButton.gameObject.SetActive(visible);

		// These handlers are added on each enable and removed in OnDisable, so repeated enables do
		// not stack them.
		openForVideoButton.onClick.AddListener(OpenForVideoButton_OnClick);
		skipButton.onClick.AddListener(SkipButton_OnClick);
	}

	private void OnDisable() {
		openForVideoButton.onClick.RemoveListener(OpenForVideoButton_OnClick);
		skipButton.onClick.RemoveListener(SkipButton_OnClick);
	}

	#endregion

	#region IMetaAdsResultListener

	public void OnAdsResult(MetaEntity entity, AdsResultComponent.Type value) {
		// Removed first so that a later result on the same entity does not call back here.
		entity.RemoveMetaAdsResultListener(this);

		openForVideoButton.enabled = true;
		skipButton.enabled = true;

		// Any other result value only unlocks the buttons.
		switch (value) {
			case AdsResultComponent.Type.Watched: {
				Services.sharedInstance.RewardService.AddRewardsFromChest(entity.resultScreenChest.chestGiverID,
					ChestPlacementType.Deathmatch);
				break;
			}

			case AdsResultComponent.Type.Skipped: {
				Services.sharedInstance.GameService.SetGameStateWithSwitchPlane(GameState.HangarMain);
				openForVideoButton.onClick.RemoveListener(OpenForVideoButton_OnClick);
				skipButton.onClick.RemoveListener(SkipButton_OnClick);
				break;
			}
		}
	}

	#endregion

	private void OpenForVideoButton_OnClick() {
		MetaEntity resultChestObserver = Contexts.sharedInstance.meta.resultScreenChestEntity;
		resultChestObserver.AddMetaAdsResultListener(this);

		resultChestObserver.isAdsRequested = true;

		// Setting Button.enabled to false stops clicks without hiding the buttons, so a second ad
		// cannot be requested while one is pending.
		openForVideoButton.enabled = false;
		skipButton.enabled = false;

		Services.sharedInstance.VibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
	}

	private void SkipButton_OnClick() {
		Services.sharedInstance.GameService.SetGameStateWithSwitchPlane(GameState.HangarMain);
		openForVideoButton.onClick.RemoveListener(OpenForVideoButton_OnClick);
		skipButton.onClick.RemoveListener(SkipButton_OnClick);
	}
}
