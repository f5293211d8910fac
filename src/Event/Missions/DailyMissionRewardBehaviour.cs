using Entitas;
using TMPro;
using UnityEngine;

// The daily reward in the daily missions popup: the missions done towards it and what it gives; it is claimed here
// once they are all done.
public sealed class DailyMissionRewardBehaviour : MonoBehaviour, IEventListener, IMissionQuantityListener
{
    [SerializeField] private TextMeshProUGUI progressLabel;
    [SerializeField] private TextMeshProUGUI rewardLabel;
    [SerializeField] private GameObject claimButton;

    private MissionEntity rewardEntity;

    public void CreateListeners(IEntity entity)
    {
        rewardEntity = (MissionEntity) entity;
        rewardEntity.AddMissionQuantityListener(this);
        OnQuantity(rewardEntity, rewardEntity.quantity.value, rewardEntity.quantity.maxValue);
    }

    public void DestroyListeners()
    {
        rewardEntity.RemoveMissionQuantityListener(this);
    }

    public void OnQuantity(MissionEntity entity, int value, int maxValue)
    {
        progressLabel.text = $"{value}/{maxValue}";
        rewardLabel.text = Services.sharedInstance.MissionsService.GetRewardText(rewardEntity.dailyMissionReward.value.reward);
        claimButton.SetActive(value >= maxValue);
    }

    public void Claim()
    {
        rewardEntity.uiHandler.handler.isDestroyed = true;
        Services.sharedInstance.MissionsService.ClaimDailyReward(rewardEntity);
    }
}
