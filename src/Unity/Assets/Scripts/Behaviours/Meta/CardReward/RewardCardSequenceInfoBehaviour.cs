/*
 * Reveals a card's labels one after another once its flight has ended, which is signalled by
 * removal of its point target, and then sets the flag that shows the card's info. CreateListeners
 * sets every label to zero scale, and the show-fast event completes the reveal at once.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;

public class RewardCardSequenceInfoBehaviour : MonoBehaviour,
    IEventListener,
    ICardPointTargetRemovedListener,
    IRewardCardShowFastListener
{
    [SerializeField] 
    private Transform[] showLabelRoots;

    [SerializeField] 
    private ScaleData scaleData;

    private CardEntity cardEntity;
    private Sequence sequence;
    
    public void CreateListeners(IEntity entity)
    {
        cardEntity = (CardEntity) entity;
        cardEntity.AddCardPointTargetRemovedListener(this);
        cardEntity.AddRewardCardShowFastListener(this);

        for (int i = 0; i < showLabelRoots.Length; i++)
        {
            showLabelRoots[i].localScale = Vector3.zero;
        }
    }

    public void DestroyListeners()
    {
        cardEntity.RemoveCardPointTargetRemovedListener(this);
        cardEntity.RemoveRewardCardShowFastListener(this);
        sequence.Kill(true);
    }

    public void OnPointTargetRemoved(CardEntity entity)
    {
        sequence = DOTween.Sequence();

        for (int i = 0; i < showLabelRoots.Length; i++)
        {
            // OnComplete is set on the whole sequence on each pass, replacing the one before, so
            // the info flag is set once, after the last label has scaled.
            sequence.Append(showLabelRoots[i].DOScale(scaleData.scale, scaleData.duration).SetEase(scaleData.ease)).OnComplete(() =>
               {
                   cardEntity.isShowRewardCardInfo = true;
               });
        }

        // If the card is already being shown fast, the reveal completes at once, and completing
        // still fires OnComplete and sets the info flag.
        if (entity.isRewardCardShowFast)
        {
            sequence.Kill(true);
        }
    }

    public void OnRewardCardShowFast(CardEntity entity)
    {
        sequence.Kill(true);
    }
}
