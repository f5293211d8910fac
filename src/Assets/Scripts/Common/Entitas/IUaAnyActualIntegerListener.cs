/// <summary>
/// Callback that receives a Ua entity and its actual integer value.
/// </summary>
public interface IUaAnyActualIntegerListener
{
    void OnAnyActualInteger(UaEntity entity, int value);
}
