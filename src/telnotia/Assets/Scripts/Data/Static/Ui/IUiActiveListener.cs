using UnityEngine;

/// <summary>
/// Callback raised when a UI entity is marked as active.
/// </summary>
public interface IUiActiveListener {
    void OnActive(UiEntity entity);
}
