using UnityEngine;

/// <summary>
/// Callback raised when any sound entity gets a UI-entity handler.
/// </summary>
public interface ISoundAnyUiHandlerListener {
    void OnAnyUiHandler(SoundEntity entity, UiEntity handler);
}
