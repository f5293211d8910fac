/// <summary>
/// Accessors to test, add, replace or remove a handler component that references a shell entity.
/// </summary>
public interface IShellHandlerEntity {
    ShellHandlerComponent shellHandler { get; }
    bool hasShellHandler { get; }

    void AddShellHandler(ShellEntity newHandler);

    void ReplaceShellHandler(ShellEntity newHandler);

    void RemoveShellHandler();
}
