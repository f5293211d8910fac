using UnityEngine;

/// <summary>
/// Callback raised with a shell entity when its shirt is removed.
/// </summary>
public interface IShirtRemovedListener {
    void OnShirtRemoved(ShellEntity entity);
}
