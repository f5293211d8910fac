/// <summary>
/// Values are explicit from 1 to 4, so a zero value matches no member.
/// </summary>
public enum CarUiType
{
    LoadingView = 1,
    HealthBar = 2,
    IncomingDamage = 3,
    Healing = 4
}
