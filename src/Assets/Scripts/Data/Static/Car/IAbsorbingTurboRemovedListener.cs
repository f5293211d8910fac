using UnityEngine;

/// <summary>
/// Callback OnAbsorbingTurboRemoved, which receives only the CarEntity it concerns.
/// </summary>
public interface IAbsorbingTurboRemovedListener {
    void OnAbsorbingTurboRemoved(CarEntity entity);
}
