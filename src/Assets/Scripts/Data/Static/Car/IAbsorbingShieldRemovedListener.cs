using UnityEngine;

/// <summary>
/// Callback OnAbsorbingShieldRemoved, which receives only the CarEntity it concerns.
/// </summary>
public interface IAbsorbingShieldRemovedListener {
    void OnAbsorbingShieldRemoved(CarEntity entity);
}
