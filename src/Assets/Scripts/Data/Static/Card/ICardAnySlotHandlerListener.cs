using UnityEngine;

/// <summary>
/// Callback OnAnySlotHandler, giving a CardEntity and a SlotEntity as handler.
/// </summary>
public interface ICardAnySlotHandlerListener {
    void OnAnySlotHandler(CardEntity entity, SlotEntity handler);
}
