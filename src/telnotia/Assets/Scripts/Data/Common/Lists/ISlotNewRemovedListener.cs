/*
 * Callback raised when a slot entity's new mark is removed.
 */
using UnityEngine;

public interface ISlotNewRemovedListener {
    void OnNewRemoved(SlotEntity entity);
}
