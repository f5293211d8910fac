using UnityEngine;

/// <summary>
/// Callback OnUiHandler, giving a GameEntity and a UiEntity as handler.
/// </summary>
public interface IGameUiHandlerListener {
    void OnUiHandler(GameEntity entity, UiEntity handler);
}
