/// <summary>
/// Callback that receives a stats entity and the integer value it carries.
/// </summary>
public interface IStatsIntegerListener {
    void OnInteger(StatsEntity entity, int value);
}
