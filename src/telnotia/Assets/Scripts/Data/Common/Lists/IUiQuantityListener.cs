/// <summary>
/// Callback that receives a UI entity's quantity value together with its max value.
/// </summary>
public interface IUiQuantityListener {
    void OnQuantity(UiEntity entity, int value, int maxValue);
}
