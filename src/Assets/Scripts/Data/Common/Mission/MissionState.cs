/// <summary>
/// Mission states: none, active, completed, inactive and unavailable.
/// </summary>
public enum MissionState
{
    None,
    Active,
    Completed,
    Inactive,
    Unavailable
}
