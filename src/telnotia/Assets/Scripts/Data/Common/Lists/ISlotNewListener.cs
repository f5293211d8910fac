/*
 * Callback raised when a slot entity is marked as new.
 */
using UnityEngine;

public interface ISlotNewListener {
    void OnNew(SlotEntity entity);
}
