/// <summary>
/// Callback raised when a UI entity's handler component is removed.
/// </summary>
public interface IUiHandlerRemovedListener {
    void OnHandlerRemoved(UiEntity entity);
}
