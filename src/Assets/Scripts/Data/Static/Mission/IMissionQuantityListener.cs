using UnityEngine;

/// <summary>
/// Callback OnQuantity, giving a MissionEntity, an int value and an int maxValue.
/// </summary>
public interface IMissionQuantityListener {
    void OnQuantity(MissionEntity entity, int value, int maxValue);
}
