using UnityEngine;

/// <summary>
/// Callback raised so that a card entity's reward card is shown quickly.
/// </summary>
public interface IRewardCardShowFastListener {
    void OnRewardCardShowFast(CardEntity entity);
}
