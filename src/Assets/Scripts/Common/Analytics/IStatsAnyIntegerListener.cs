/// <summary>
/// Callback that receives a stats entity and its integer value, for any-entity notifications.
/// </summary>
public interface IStatsAnyIntegerListener {
    void OnAnyInteger(StatsEntity entity, int value);
}
