using UnityEngine;

/// <summary>
/// Callback OnAnyCardFeatureRemoved, which receives only the CardEntity.
/// </summary>
public interface IAnyCardFeatureRemovedListener {
    void OnAnyCardFeatureRemoved(CardEntity entity);
}
