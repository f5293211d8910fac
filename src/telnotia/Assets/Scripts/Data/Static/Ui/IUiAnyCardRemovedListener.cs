using UnityEngine;

/// <summary>
/// Callback raised when any UI entity's card component is removed.
/// </summary>
public interface IUiAnyCardRemovedListener {
    void OnAnyCardRemoved(UiEntity entity);
}
