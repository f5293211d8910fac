using UnityEngine;

/// <summary>
/// Callback raised with any shell entity that is marked as selected.
/// </summary>
public interface IShellAnySelectedListener {
    void OnAnySelected(ShellEntity entity);
}
