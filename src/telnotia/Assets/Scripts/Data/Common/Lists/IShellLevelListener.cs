/// <summary>
/// Callback that receives a shell entity and its integer level.
/// </summary>
public interface IShellLevelListener {
    void OnLevel(ShellEntity entity, int value);
}
