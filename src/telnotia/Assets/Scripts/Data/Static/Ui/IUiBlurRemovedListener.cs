using UnityEngine;

/// <summary>
/// Callback raised when a UI entity's blur mark is removed.
/// </summary>
public interface IUiBlurRemovedListener {
    void OnBlurRemoved(UiEntity entity);
}
