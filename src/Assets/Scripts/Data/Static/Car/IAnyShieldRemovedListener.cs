using UnityEngine;

/// <summary>
/// Callback OnAnyShieldRemoved, with the CarEntity as its sole argument.
/// </summary>
public interface IAnyShieldRemovedListener {
    void OnAnyShieldRemoved(CarEntity entity);
}
