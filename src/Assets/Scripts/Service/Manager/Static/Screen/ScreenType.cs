/// <summary>
/// Screen kinds, ranging from game and hangar through to shop, collection and boss result.
/// </summary>
public enum ScreenType {
    Game,
    Hangar,
    Result,
    Start,
    Reward,
    Pursuit,
    League,
    Shop,
    Collection,
    BossResult
}
