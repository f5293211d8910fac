using UnityEngine;

/// <summary>
/// Callback OnAnyUiHandler, giving a CardEntity and a UiEntity as handler.
/// </summary>
public interface ICardAnyUiHandlerListener {
    void OnAnyUiHandler(CardEntity entity, UiEntity handler);
}
