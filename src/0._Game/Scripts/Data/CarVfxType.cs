/// <summary>
/// Values are explicit with gaps: None is 0, and 1, 4 and 5 name no member.
/// </summary>
public enum CarVfxType
{
    None = 0,
    PoliceFlasher = 2,
    HangarWheelDust  = 3,
    ExplosionPartsCamera  = 6
}
