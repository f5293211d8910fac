/*
 * Callback OnUiHandler, giving a CarEntity and a UiEntity as handler.
 */
using UnityEngine;

public interface ICarUiHandlerListener {
    void OnUiHandler(CarEntity entity, UiEntity handler);
}
