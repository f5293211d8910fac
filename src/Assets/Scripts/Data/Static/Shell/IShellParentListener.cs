using UnityEngine;

/// <summary>
/// Callback for a shell entity's new parent Transform and its worldPositionStays flag.
/// </summary>
public interface IShellParentListener {
    void OnParent(ShellEntity entity, Transform value, bool worldPositionStays);
}
