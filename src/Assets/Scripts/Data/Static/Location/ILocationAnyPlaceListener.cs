using UnityEngine;

/// <summary>
/// Callback OnAnyPlace, giving a LocationEntity and an int value.
/// </summary>
public interface ILocationAnyPlaceListener {
    void OnAnyPlace(LocationEntity entity, int value);
}
