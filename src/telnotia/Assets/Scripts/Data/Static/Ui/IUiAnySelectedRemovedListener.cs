using UnityEngine;

/// <summary>
/// Callback raised when any UI entity's selected mark is removed.
/// </summary>
public interface IUiAnySelectedRemovedListener {
    void OnAnySelectedRemoved(UiEntity entity);
}
