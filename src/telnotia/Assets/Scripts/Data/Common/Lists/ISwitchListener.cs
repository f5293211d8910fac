/// <summary>
/// Callback that receives a UI entity and a GameState for a switch.
/// </summary>
public interface ISwitchListener {
    void OnSwitch(UiEntity entity, GameState gameState);
}
