using UnityEngine;

/// <summary>
/// Callback OnAnySlotHandlerRemoved, which takes just the CarEntity.
/// </summary>
public interface ICarAnySlotHandlerRemovedListener {
    void OnAnySlotHandlerRemoved(CarEntity entity);
}
