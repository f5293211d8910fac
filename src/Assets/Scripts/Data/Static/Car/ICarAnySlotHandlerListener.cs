using UnityEngine;

/// <summary>
/// Callback OnAnySlotHandler, giving a CarEntity and a SlotEntity as handler.
/// </summary>
public interface ICarAnySlotHandlerListener {
    void OnAnySlotHandler(CarEntity entity, SlotEntity handler);
}
