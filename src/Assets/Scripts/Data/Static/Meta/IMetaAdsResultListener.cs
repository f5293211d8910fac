using UnityEngine;

/// <summary>
/// Callback OnAdsResult, giving a MetaEntity and an AdsResultComponent.Type value.
/// </summary>
public interface IMetaAdsResultListener {
    void OnAdsResult(MetaEntity entity, AdsResultComponent.Type value);
}
