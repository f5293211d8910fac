/// <summary>
/// Lists five button kinds; Default is 0, the value any unset field holds.
/// </summary>
public enum ButtonType
{
    Default,
    League,
    MissionsActive,
    UpgradeCardBar,
    Rate
}
