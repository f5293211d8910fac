using UnityEngine;

/// <summary>
/// Callback OnAnyUiHandler, giving a CarEntity and a UiEntity as handler.
/// </summary>
public interface ICarAnyUiHandlerListener {
    void OnAnyUiHandler(CarEntity entity, UiEntity handler);
}
