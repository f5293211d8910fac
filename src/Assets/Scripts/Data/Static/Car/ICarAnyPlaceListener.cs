using UnityEngine;

/// <summary>
/// Callback OnAnyPlace, giving a CarEntity and its place as an int.
/// </summary>
public interface ICarAnyPlaceListener {
    void OnAnyPlace(CarEntity entity, int value);
}
