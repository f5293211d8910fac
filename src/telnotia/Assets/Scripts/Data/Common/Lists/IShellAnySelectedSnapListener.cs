/// <summary>
/// Callback raised with any shell entity that is marked as selected-snap.
/// </summary>
public interface IShellAnySelectedSnapListener {
    void OnAnySelectedSnap(ShellEntity entity);
}
