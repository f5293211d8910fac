/// <summary>
/// Callback that receives a UI entity and its integer sibling index.
/// </summary>
public interface IUiSiblingIndexListener {
    void OnSiblingIndex(UiEntity entity, int value);
}
