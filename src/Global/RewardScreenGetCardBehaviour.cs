/*
 * Lets the player tap through the reward screen: a tap while the rewards entity still has a
 * countdown removes that countdown, and any other tap flags the chest screen to get its reward
 * card. The removal listener also sets that flag whenever TimeRemaining is removed from the
 * rewards entity.
 */
using Entitas;
using UnityEngine;

public class RewardScreenGetCardBehaviour : MonoBehaviour, IEventListener, IUiTimeRemainingRemovedListener
{
    private UiEntity openChestScreen;
    private UiEntity rewardsEntity;

	public void CreateListeners(IEntity entity)
	{
        openChestScreen = (UiEntity)entity;
        rewardsEntity = Contexts.sharedInstance.ui.GetGroup(UiMatcher.Rewards).GetSingleEntity();
        rewardsEntity.AddUiTimeRemainingRemovedListener(this);
	}

	public void DestroyListeners()
	{
        rewardsEntity.RemoveUiTimeRemainingRemovedListener(this);
	}

    public void OnTap()
    {
        if (rewardsEntity.hasTimeRemaining)
            rewardsEntity.RemoveTimeRemaining();
        else
            openChestScreen.isGetRewardCard = true;
    }

    public void OnTimeRemainingRemoved(UiEntity entity)
    {
        openChestScreen.isGetRewardCard = true;
    }
}
