using UnityEngine;

/// <summary>
/// Callback OnAdsResult, giving a GameEntity and an AdsResultComponent.Type value.
/// </summary>
public interface IGameAdsResultListener {
    void OnAdsResult(GameEntity entity, AdsResultComponent.Type value);
}
