using UnityEngine;

/// <summary>
/// Callback OnAnyRewardCardResult, giving a CardEntity and a BaseRewardCardResult value.
/// </summary>
public interface IAnyRewardCardResultListener {
    void OnAnyRewardCardResult(CardEntity entity, BaseRewardCardResult value);
}
