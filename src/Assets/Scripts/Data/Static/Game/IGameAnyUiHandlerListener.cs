using UnityEngine;

/// <summary>
/// Callback OnAnyUiHandler, giving a GameEntity and a UiEntity as handler.
/// </summary>
public interface IGameAnyUiHandlerListener {
    void OnAnyUiHandler(GameEntity entity, UiEntity handler);
}
