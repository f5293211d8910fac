/*
 * Shows the number of chest rewards in a text field and updates it on every rewards-quantity
 * event. CreateListeners writes the current count straight away from the single Rewards entity,
 * which must already exist; if it is missing, the rewards access throws.
 */
using Entitas;
using TMPro;
using UnityEngine;

public class ChestRewardsQuantityBehaviour : MonoBehaviour,
    IEventListener,
    IAnyRewardsQuantityListener
{
    [SerializeField]
    private TextMeshProUGUI quantityContentChest;
    
    private UiEntity rewardsQuantityListener;
    
    public void CreateListeners(IEntity entity)
    {
        rewardsQuantityListener = Contexts.sharedInstance.ui.CreateEntity();
        rewardsQuantityListener.AddAnyRewardsQuantityListener(this);

        var rewardsUiEntity = Contexts.sharedInstance.ui.GetGroup(UiMatcher.Rewards);
        var rewardsEntity = rewardsUiEntity.GetSingleEntity();

        // Count of the rewards list at creation time, so the text is right before any event
        // arrives.
        OnAnyRewardsQuantity(rewardsEntity, rewardsEntity.rewards.value.Count);
    }

    public void DestroyListeners()
    {
        rewardsQuantityListener.Destroy();
    }

    public void OnAnyRewardsQuantity(UiEntity entity, int value)
    {
        quantityContentChest.text = value.ToString();
    }
}
