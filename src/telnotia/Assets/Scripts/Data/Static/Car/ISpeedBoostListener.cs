using UnityEngine;

/// <summary>
/// Callback raised with a car entity when it gets a speed boost.
/// </summary>
public interface ISpeedBoostListener {
    void OnSpeedBoost(CarEntity entity);
}
