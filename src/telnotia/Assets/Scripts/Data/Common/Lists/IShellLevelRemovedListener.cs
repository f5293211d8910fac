/// <summary>
/// Callback raised when a shell entity's level component is removed.
/// </summary>
public interface IShellLevelRemovedListener {
    void OnLevelRemoved(ShellEntity entity);
}
