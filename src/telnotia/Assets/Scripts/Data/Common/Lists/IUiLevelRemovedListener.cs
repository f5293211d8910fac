using UnityEngine;

/// <summary>
/// Callback raised when a UI entity's level component is removed.
/// </summary>
public interface IUiLevelRemovedListener {
    void OnLevelRemoved(UiEntity entity);
}
