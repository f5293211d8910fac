/*
 * Paired by name with IAnySlotListener, but its callback takes none of the slot details.
 */
using UnityEngine;

public interface IAnySlotRemovedListener {
    void OnAnySlotRemoved(SlotEntity entity);
}
