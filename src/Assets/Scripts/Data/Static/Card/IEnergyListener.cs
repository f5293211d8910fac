using UnityEngine;

/// <summary>
/// Callback OnEnergy, giving a CardEntity and a float value.
/// </summary>
public interface IEnergyListener {
    void OnEnergy(CardEntity entity, float value);
}
