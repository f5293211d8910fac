/*
 * Callback contract that receives a MissionEntity and a UiEntity passed as its handler.
 */
using UnityEngine;

public interface IMissionUiHandlerListener {
    void OnUiHandler(MissionEntity entity, UiEntity handler);
}
