using UnityEngine;

/// <summary>
/// Callback OnAnyCarEnergy, giving a MissionEntity and a float amount.
/// </summary>
public interface IMissionAnyCarEnergyListener {
    void OnAnyCarEnergy(MissionEntity entity, float amount);
}
