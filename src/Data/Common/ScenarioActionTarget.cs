/// <summary>
/// Targets for a scenario action: the player or any bot.
/// </summary>
public enum ScenarioActionTarget {
    Player,
    AnyBot
}
