/// <summary>
/// Kinds of league reward: currency, chest, new game mode, or clans.
/// </summary>
public enum LeagueRewardType {
    None,
    Currency,
    Chest,
    NewGameMode,
    Clans
}
