using UnityEngine;

/// <summary>
/// Callback OnAnyWaveNumber, giving a CarEntity and an int wave value.
/// </summary>
public interface ICarAnyWaveNumberListener {
    void OnAnyWaveNumber(CarEntity entity, int value);
}
