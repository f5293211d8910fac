using UnityEngine;

/// <summary>
/// Callback OnAnyCarType, giving a CarEntity and its CarType value.
/// </summary>
public interface IAnyCarTypeListener {
    void OnAnyCarType(CarEntity entity, CarType value);
}
