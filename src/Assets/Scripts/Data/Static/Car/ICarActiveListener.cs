using UnityEngine;

/// <summary>
/// Callback OnActive, which passes only the CarEntity and no value.
/// </summary>
public interface ICarActiveListener {
    void OnActive(CarEntity entity);
}
