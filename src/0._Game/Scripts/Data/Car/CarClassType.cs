/// <summary>
/// Lists car classes with None at 0, so an unassigned field reads None.
/// </summary>
public enum CarClassType
{
    None,
    Damage,
    Speed,
    Defense
}
