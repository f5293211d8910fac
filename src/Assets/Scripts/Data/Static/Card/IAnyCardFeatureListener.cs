using UnityEngine;

/// <summary>
/// Callback OnAnyCardFeature, giving a CardEntity, a CardFeatureInfo and another CardEntity as
/// handler.
/// </summary>
public interface IAnyCardFeatureListener {
    void OnAnyCardFeature(CardEntity entity, CardFeatureInfo info, CardEntity handler);
}
