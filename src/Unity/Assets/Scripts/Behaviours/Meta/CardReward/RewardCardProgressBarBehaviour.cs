/*
 * Shows a reward card's upgrade bar, which starts empty and fills to the card's quantity only when
 * the card's info is shown; when the card is shown fast, the fill tween is completed at once. It
 * relies on CardUpgradeBarBehaviour's cardEntity, currentValue, valueTween and OnQuantity.
 */
using Entitas;
using DG.Tweening;

public class RewardCardProgressBarBehaviour : CardUpgradeBarBehaviour,
    IShowRewardCardInfoListener
{
    public override void CreateListeners(IEntity entity)
    {
        cardEntity = (CardEntity) entity;
        cardEntity.AddShowRewardCardInfoListener(this);
        if (cardEntity.hasQuantity)
        {
            // Draws an empty bar against the maximum, so the later fill starts from zero.
            currentValue = 0;
            OnQuantity(cardEntity, (int)currentValue, cardEntity.quantity.maxValue);
        }
    }

    public void OnShowRewardCardInfo(CardEntity entity)
    {
        OnQuantity(entity, entity.quantity.value, entity.quantity.maxValue);
        if (entity.isRewardCardShowFast)
        {
            valueTween.Kill(true);
        }
    }
}
