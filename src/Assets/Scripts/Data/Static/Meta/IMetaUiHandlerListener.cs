using UnityEngine;

/// <summary>
/// Callback OnUiHandler, giving a MetaEntity and a UiEntity as handler.
/// </summary>
public interface IMetaUiHandlerListener {
    void OnUiHandler(MetaEntity entity, UiEntity handler);
}
