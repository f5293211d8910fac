using UnityEngine;

/// <summary>
/// Callback raised when a UI entity's active-in-scroll component is removed.
/// </summary>
public interface IUiActiveInScrollRemovedListener {
    void OnActiveInScrollRemoved(UiEntity entity);
}
