/*
 * Places every reward card entity in the scene when it gets its reward result. Big cards go under
 * the big appear root and receive a point target, which starts their flight toward
 * toPointMoveRoot. Small cards are parented under the shell root or the plain root, depending on
 * the result type. The any-listener sits on a separate card entity created here and destroyed in
 * DestroyListeners.
 */
using Entitas;
using Entitas.Unity;
using UnityEngine;

public class RewardCardAppearBehaviour : MonoBehaviour,
    IEventListener,
    IAnyRewardCardResultListener
{
    [SerializeField]
    private Transform cardBigAppearRoot;
    
    [SerializeField]
    private Transform cardSmallRoot;
    
    [SerializeField]
    private Transform cardSmallShellRoot;
    
    [Space]
    [SerializeField]
    private Transform toPointMoveRoot;

    private CardEntity cardResultListener;
    
    public void CreateListeners(IEntity entity)
    {
        cardResultListener = Contexts.sharedInstance.card.CreateEntity();
        cardResultListener.AddAnyRewardCardResultListener(this);
    }

    public void DestroyListeners()
    {
        cardResultListener.Destroy();
    }

    public void OnAnyRewardCardResult(CardEntity entity, BaseRewardCardResult value)
    {
        if (entity.isRewardCardBig)
        {
            entity.AddParent(cardBigAppearRoot, false);
            // A point target event starts RewardCardMovePointBehaviour's jump toward this world
            // position.
            entity.AddPointTarget(toPointMoveRoot.position);
        }
        else
        {
            if (value is ShellRewardCardResult)
            {
                entity.AddParent(cardSmallShellRoot, false);
            }
            else
            {
                entity.AddParent(cardSmallRoot, false);
            }
        }
    }
}
