using UnityEngine;

/// <summary>
/// Callback OnAnyCarEnergy, giving a CarEntity and a float amount.
/// </summary>
public interface ICarAnyCarEnergyListener {
    void OnAnyCarEnergy(CarEntity entity, float amount);
}
