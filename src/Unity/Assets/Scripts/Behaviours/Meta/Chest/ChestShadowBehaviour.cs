/*
 * Plays the chest shadow's Spine animations in step with chest state changes from any meta entity.
 * Each state sets its animation on track 0, and every state but Idle queues a looping idle after
 * it. The first Tap is handled locally as Open, and from then on the queued idle is the open
 * variant; the entity's state is not changed here.
 */
using Entitas;
using Spine.Unity;
using UnityEngine;

public class ChestShadowBehaviour : MonoBehaviour,
    IEventListener,
    IAnyChestStateListener
{
    private const string SHADOW_CHEST_APPEAR = "appear";
    private const string SHADOW_CHEST_IDLE = "idle";
    private const string SHADOW_CHEST_JUMP = "jump";
    private const string SHADOW_CHEST_OPEN = "open";
    private const string SHADOW_CHEST_IDLE_OPEN = "idle_open";
    private const string SHADOW_CHEST_TAP = "tap";
    
    [SerializeField] 
    private SkeletonGraphic skeletonGraphic;

    private MetaEntity chestEntityListener;
    /// <summary>
    /// Set by the first Tap and never cleared, so later Taps play the tap animation.
    /// </summary>
    private bool isOpen;
    
    public void CreateListeners(IEntity entity)
    {
        chestEntityListener = Contexts.sharedInstance.meta.CreateEntity();
        chestEntityListener.AddAnyChestStateListener(this);
    }

    public void DestroyListeners()
    {
        chestEntityListener.Destroy();
    }

    public void OnAnyChestState(MetaEntity entity, ChestStateType chestStateType)
    {
        // Trace: Appear plays appear then idle; the first Tap plays open then idle_open; a later
        // Tap plays tap then idle_open.
        if (chestStateType == ChestStateType.Tap && !isOpen)
        {
            isOpen = true;
            chestStateType = ChestStateType.Open;
        }
        
        switch (chestStateType)
        {
            case ChestStateType.Appear:
                skeletonGraphic.AnimationState.SetAnimation(0, SHADOW_CHEST_APPEAR, false);
                break;
            case ChestStateType.Idle:
                skeletonGraphic.AnimationState.SetAnimation(0, SHADOW_CHEST_IDLE, true);
                break;
            case ChestStateType.Jump:
                skeletonGraphic.AnimationState.SetAnimation(0, SHADOW_CHEST_JUMP, false);
                break;
            case ChestStateType.Open:
                skeletonGraphic.AnimationState.SetAnimation(0, SHADOW_CHEST_OPEN, false);
                break;
            case ChestStateType.Tap:
                skeletonGraphic.AnimationState.SetAnimation(0, SHADOW_CHEST_TAP, false);
                break;
        }

        // Added with zero delay so it follows once the one-shot animation ends; Idle already
        // loops, so it gets nothing queued.
        if (chestStateType != ChestStateType.Idle)
        {
            var animationIdle = (!isOpen) ? SHADOW_CHEST_IDLE : SHADOW_CHEST_IDLE_OPEN;
            skeletonGraphic.AnimationState.AddAnimation(0, animationIdle, true, 0f);
        }
    }
}
