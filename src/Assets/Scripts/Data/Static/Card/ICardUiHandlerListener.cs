using UnityEngine;

/// <summary>
/// Callback OnUiHandler, giving a CardEntity and a UiEntity as handler.
/// </summary>
public interface ICardUiHandlerListener {
    void OnUiHandler(CardEntity entity, UiEntity handler);
}
