/*
 * Callback contract that receives a SlotEntity plus an int index, a SlotType and a Slot.
 */
using UnityEngine;

public interface IAnySlotListener {
    void OnAnySlot(SlotEntity entity, int index, SlotType type, Slot slot);
}
