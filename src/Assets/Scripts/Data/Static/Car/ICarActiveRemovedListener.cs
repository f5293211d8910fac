using UnityEngine;

/// <summary>
/// Callback OnActiveRemoved, which passes only the CarEntity and no value.
/// </summary>
public interface ICarActiveRemovedListener {
    void OnActiveRemoved(CarEntity entity);
}
