using UnityEngine;

/// <summary>
/// Callback OnAnySlotHandlerRemoved, with the CardEntity as its sole argument.
/// </summary>
public interface ICardAnySlotHandlerRemovedListener {
    void OnAnySlotHandlerRemoved(CardEntity entity);
}
