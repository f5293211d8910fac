using UnityEngine;

/// <summary>
/// Callback raised when a UI entity's active mark is removed.
/// </summary>
public interface IUiActiveRemovedListener {
    void OnActiveRemoved(UiEntity entity);
}
