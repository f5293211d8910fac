using UnityEngine;

/// <summary>
/// Callback raised when a UI entity is marked for blur.
/// </summary>
public interface IUiBlurListener {
    void OnBlur(UiEntity entity);
}
