using UnityEngine;

/// <summary>
/// Callback raised when a sound entity gets a UI-entity handler.
/// </summary>
public interface ISoundUiHandlerListener {
    void OnUiHandler(SoundEntity entity, UiEntity handler);
}
