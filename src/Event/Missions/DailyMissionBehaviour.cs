/*
 * Subscribes to four mission events on the bound entity and redraws every label and the claim
 * button when any of them fires, so the cell follows the mission's state, quantity, reward and
 * type. DestroyListeners removes the same four subscriptions.
 */
using Entitas;
using TMPro;
using UnityEngine;

// A mission cell of the daily missions popup: what to do, the progress and the reward; a completed mission is
// claimed here: its reward is granted and it goes Inactive (MissionInactiveStateSystem reloads it after its time).
public sealed class DailyMissionBehaviour : MonoBehaviour, IEventListener, IMissionStateListener, IMissionQuantityListener,
    IMissionRewardListener, IMissionTypeListener
{
    [SerializeField] private TextMeshProUGUI descriptionLabel;
    [SerializeField] private TextMeshProUGUI progressLabel;
    [SerializeField] private TextMeshProUGUI rewardLabel;
    [SerializeField] private GameObject claimButton;

    private MissionEntity missionEntity;

    public void CreateListeners(IEntity entity)
    {
        missionEntity = (MissionEntity) entity;
        missionEntity.AddMissionStateListener(this);
        missionEntity.AddMissionQuantityListener(this);
        missionEntity.AddMissionRewardListener(this);
        missionEntity.AddMissionTypeListener(this);
        // Draws once at bind time, because the listeners fire only on later changes.
        Show();
    }

    public void DestroyListeners()
    {
        missionEntity.RemoveMissionStateListener(this);
        missionEntity.RemoveMissionQuantityListener(this);
        missionEntity.RemoveMissionRewardListener(this);
        missionEntity.RemoveMissionTypeListener(this);
    }

    public void OnMissionState(MissionEntity entity, MissionState value)
    {
        Show();
    }

    public void OnQuantity(MissionEntity entity, int value, int maxValue)
    {
        Show();
    }

    public void OnMissionReward(MissionEntity entity, MissionRewardWeight value)
    {
        Show();
    }

    public void OnMissionType(MissionEntity entity, MissionType value)
    {
        Show();
    }

    public void Claim()
    {
        missionEntity.uiHandler.handler.isDestroyed = true;
        missionEntity.ReplaceMissionState(MissionState.Inactive);
        missionEntity.isReplaced = true;
        // The reward is read after the state change; replacing the state leaves missionReward
        // untouched, so this is still the completed mission's reward.
        Services.sharedInstance.MissionsService.ClaimReward(missionEntity.missionReward.value);
    }

    private void Show()
    {
        // The enum name itself is the shown text, not a localized string.
        descriptionLabel.text = missionEntity.missionType.value.ToString();
        // Shows value over maxValue; for example, 3 done out of 5 reads "3/5".
        progressLabel.text = $"{missionEntity.quantity.value}/{missionEntity.quantity.maxValue}";
        rewardLabel.text = Services.sharedInstance.MissionsService.GetRewardText(missionEntity.missionReward.value);
        // The button shows only while the mission is Completed, so Claim can be reached only from
        // that state.
        claimButton.SetActive(missionEntity.missionState.value == MissionState.Completed);
    }
}
