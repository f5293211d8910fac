/// <summary>
/// Callback that receives a car entity and a float time for its shield.
/// </summary>
public interface IShieldListener {
    void OnShield(CarEntity entity, float time);
}
