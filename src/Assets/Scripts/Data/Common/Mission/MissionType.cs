/// <summary>
/// Mission kinds; GameModePlay and StayingAlive are pinned to the values 9 and 10.
/// </summary>
public enum MissionType
{
    None,
    OpenChest,
    AbilityClassUse,
    EnemyDestroy,
    FirstPlace,
    EnemyClassDestroy,
    AbilityMoreEnergyUse,
    AbilityLessEnergyUse,
    GameModePlay = 9,
    StayingAlive = 10
}
