/*
 * Shrinks this object to zero scale over hideDuration seconds once all chest rewards have been
 * received. The any-listener sits on its own UI entity, created in CreateListeners and destroyed
 * in DestroyListeners, so the event is heard whichever entity raises it.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;

public class ChestElementHideBehaviour : MonoBehaviour, IEventListener, IAnyAllRewardReceivedListener
{
    private UiEntity allRewardsReceivedListener;
    
    [SerializeField, Range(0f, 1f)] 
    private float hideDuration = 0.3f;
    
    public void CreateListeners(IEntity entity)
    {
        allRewardsReceivedListener = Contexts.sharedInstance.ui.CreateEntity();
        allRewardsReceivedListener.AddAnyAllRewardReceivedListener(this);
    }
    
    public void DestroyListeners()
    {
        allRewardsReceivedListener.Destroy();
    }
    
    public void OnAnyAllRewardReceived(UiEntity entity)
    {
        transform.DOScale(0f, hideDuration);
    }
}
