using UnityEngine;

/// <summary>
/// Callback raised when a UI entity's time-remaining component is removed.
/// </summary>
public interface IUiTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(UiEntity entity);
}
