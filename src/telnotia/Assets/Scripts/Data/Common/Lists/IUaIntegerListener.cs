/// <summary>
/// Callback that receives a Ua entity and its integer value.
/// </summary>
public interface IUaIntegerListener {
    void OnInteger(UaEntity entity, int value);
}
