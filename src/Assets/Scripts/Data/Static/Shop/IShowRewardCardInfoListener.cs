using UnityEngine;

/// <summary>
/// Callback that asks for reward info to be shown for a card entity.
/// </summary>
public interface IShowRewardCardInfoListener {
    void OnShowRewardCardInfo(CardEntity entity);
}
