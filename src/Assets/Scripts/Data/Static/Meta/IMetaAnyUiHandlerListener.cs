using UnityEngine;

/// <summary>
/// Callback OnAnyUiHandler, giving a MetaEntity and a UiEntity as handler.
/// </summary>
public interface IMetaAnyUiHandlerListener {
    void OnAnyUiHandler(MetaEntity entity, UiEntity handler);
}
