/*
 * Entity contract for an ads-result component whose value is an AdsResultComponent.Type, managed
 * through add, replace and remove.
 */
using UnityEngine;

public interface IAdsResultEntity {
    AdsResultComponent adsResult { get; }
    bool hasAdsResult { get; }
    void AddAdsResult(AdsResultComponent.Type newValue);
    void ReplaceAdsResult(AdsResultComponent.Type newValue);
    void RemoveAdsResult();
}
