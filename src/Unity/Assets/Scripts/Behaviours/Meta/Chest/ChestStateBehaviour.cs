/*
 * Drives the chest's own Spine animation from its chest state and moves the state on. The first
 * Tap is rewritten to Open on the entity, and receiving all rewards sets Jump. The state listener
 * goes on the chest entity that is passed in, while the all-rewards listener has its own UI
 * entity; DestroyListeners removes both. At creation the Appear animation is played directly,
 * without changing the entity's state.
 */
using Entitas;
using Spine.Unity;
using UnityEngine;

public class ChestStateBehaviour : MonoBehaviour,
    IEventListener,
    IAnyChestStateListener,
    IAnyAllRewardReceivedListener
{
    private const string CHEST_APPEAR = "appear";
    private const string CHEST_IDLE = "idle";
    private const string CHEST_JUMP = "jump";
    private const string CHEST_OPEN = "open";
    private const string CHEST_IDLE_OPEN = "idle_open";
    private const string CHEST_TAP = "tap";
    
    [SerializeField] 
    private SkeletonGraphic skeletonGraphic;

    private MetaEntity chestEntity;
    private UiEntity rewardsReceiveListener;
    /// <summary>
    /// Becomes true on the first Tap and is never reset; it picks idle_open over idle for the loop
    /// queued later.
    /// </summary>
    private bool isOpen;
    
    public void CreateListeners(IEntity entity)
    {
        chestEntity = (MetaEntity) entity;
        chestEntity.AddAnyChestStateListener(this);

        rewardsReceiveListener = Contexts.sharedInstance.ui.CreateEntity();
        rewardsReceiveListener.AddAnyAllRewardReceivedListener(this);
        
        // Called directly, so the appear animation starts at once even though the entity's state
        // stays as it is.
        OnAnyChestState(chestEntity, ChestStateType.Appear);
    }

    public void DestroyListeners()
    {
        chestEntity.RemoveAnyChestStateListener(this, true);
        rewardsReceiveListener.Destroy();
    }

    public void OnAnyChestState(MetaEntity entity, ChestStateType chestStateType)
    {
        // The first Tap plays nothing here. It replaces the state with Open, and that state change
        // plays the open animation and queues idle_open, because isOpen is already true.
        if (chestStateType == ChestStateType.Tap && !isOpen)
        {
            isOpen = true;
            entity.ReplaceChestState(ChestStateType.Open);
            return;
        }
        
        switch (chestStateType)
        {
            case ChestStateType.Appear:
                skeletonGraphic.AnimationState.SetAnimation(0, CHEST_APPEAR, false);
                break;
            case ChestStateType.Idle:
                skeletonGraphic.AnimationState.SetAnimation(0, CHEST_IDLE, true);
                break;
            case ChestStateType.Jump:
                skeletonGraphic.AnimationState.SetAnimation(0, CHEST_JUMP, false);
                break;
            case ChestStateType.Open:
                skeletonGraphic.AnimationState.SetAnimation(0, CHEST_OPEN, false);
                break;
            case ChestStateType.Tap:
                skeletonGraphic.AnimationState.SetAnimation(0, CHEST_TAP, false);
                break;
        }

        // Every one-shot state gets a looping idle queued after it, with zero delay, so the chest
        // does not stop on the last frame.
        if (chestStateType != ChestStateType.Idle)
        {
            var animationIdle = (!isOpen) ? CHEST_IDLE : CHEST_IDLE_OPEN;
            skeletonGraphic.AnimationState.AddAnimation(0, animationIdle, true, 0f);
        }
    }

    /// <summary>
    /// Leads to the jump animation, followed by idle or idle_open depending on whether the chest
    /// was opened.
    /// </summary>
    public void OnAnyAllRewardReceived(UiEntity entity)
    {
        chestEntity.ReplaceChestState(ChestStateType.Jump);
    }
}
