using UnityEngine;

/// <summary>
/// Callback that receives an ability entity and a car type for its wheel.
/// </summary>
public interface IWheelListener {
    void OnWheel(AbilityEntity entity, CarType type);
}
