using UnityEngine;

/// <summary>
/// Callback raised when a UI entity's point target component is removed.
/// </summary>
public interface IUiPointTargetRemovedListener {
    void OnPointTargetRemoved(UiEntity entity);
}
