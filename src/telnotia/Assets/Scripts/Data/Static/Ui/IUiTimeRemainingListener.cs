using UnityEngine;

/// <summary>
/// Callback that receives a UI entity and its remaining time as a float.
/// </summary>
public interface IUiTimeRemainingListener {
    void OnTimeRemaining(UiEntity entity, float value);
}
