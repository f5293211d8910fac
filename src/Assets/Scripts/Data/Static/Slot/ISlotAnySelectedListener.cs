using UnityEngine;

/// <summary>
/// Callback raised with any slot entity that becomes selected.
/// </summary>
public interface ISlotAnySelectedListener {
    void OnAnySelected(SlotEntity entity);
}
