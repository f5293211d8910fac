using UnityEngine;

/// <summary>
/// Callback for a slot entity's new parent Transform and its worldPositionStays flag.
/// </summary>
public interface ISlotParentListener {
    void OnParent(SlotEntity entity, Transform value, bool worldPositionStays);
}
