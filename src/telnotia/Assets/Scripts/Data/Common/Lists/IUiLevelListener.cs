/// <summary>
/// Callback that receives a UI entity and its integer level.
/// </summary>
public interface IUiLevelListener {
    void OnLevel(UiEntity entity, int value);
}
