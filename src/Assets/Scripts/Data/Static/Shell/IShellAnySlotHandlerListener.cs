using UnityEngine;

/// <summary>
/// Callback raised when any shell entity gets a slot-entity handler.
/// </summary>
public interface IShellAnySlotHandlerListener {
    void OnAnySlotHandler(ShellEntity entity, SlotEntity handler);
}
