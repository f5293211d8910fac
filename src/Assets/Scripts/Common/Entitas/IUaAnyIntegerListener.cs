/// <summary>
/// Callback that receives a Ua entity and its integer value, for any-entity notifications.
/// </summary>
public interface IUaAnyIntegerListener
{
    void OnAnyInteger(UaEntity entity, int value);
}
