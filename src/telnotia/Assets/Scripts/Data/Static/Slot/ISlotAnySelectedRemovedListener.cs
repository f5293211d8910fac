using UnityEngine;

/// <summary>
/// Callback raised when any slot entity's selected mark is removed.
/// </summary>
public interface ISlotAnySelectedRemovedListener {
    void OnAnySelectedRemoved(SlotEntity entity);
}
