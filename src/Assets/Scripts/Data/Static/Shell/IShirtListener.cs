using UnityEngine;

/// <summary>
/// Callback raised with a shell entity when its shirt is set.
/// </summary>
public interface IShirtListener {
    void OnShirt(ShellEntity entity);
}
