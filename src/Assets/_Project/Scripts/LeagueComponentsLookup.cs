/// <summary>
/// Numbers the 21 League components from 0 to 20 and lists their names and types in that same
/// order, so each constant doubles as an array position. LeagueContext and LeagueMatcher both read
/// this table: the matchers take their indices and componentNames from it, and the context is built
/// with its names and types.
/// </summary>
public static class LeagueComponentsLookup {
    /// <summary>
    /// Several types are shared with the Game table at different slots; ViewComponent, for example,
    /// is 20 here and 70 there, so an index only has meaning within its own context.
    /// </summary>
    public const int AnyLeagueBorderMedalListener = 0; // AnyLeagueBorderMedalListenerComponent
    public const int AnyLeagueLinkListener = 1; // AnyLeagueLinkListenerComponent
    public const int AnyLeagueLinkRankListener = 2; // AnyLeagueLinkRankListenerComponent
    public const int AnyLeagueRewardListener = 3; // AnyLeagueRewardListenerComponent
    public const int Asset = 4; // AssetComponent
    public const int AssetLoaded = 5; // AssetLoadedComponent
    public const int BorderLevel = 6; // BorderLevelComponent
    public const int BorderLevelListener = 7; // BorderLevelListenerComponent
    public const int BorderValue = 8; // BorderValueComponent
    public const int BorderValueListener = 9; // BorderValueListenerComponent
    public const int Destroyed = 10; // DestroyedComponent
    public const int LeagueBorderMedal = 11; // LeagueBorderMedalComponent
    public const int LeagueLink = 12; // LeagueLinkComponent
    public const int LeagueLinkRank = 13; // LeagueLinkRankComponent
    public const int LeagueParentListener = 14; // LeagueParentListenerComponent
    public const int LeagueReward = 15; // LeagueRewardComponent
    public const int LeagueValue = 16; // LeagueValueComponent
    public const int LeagueValueListener = 17; // LeagueValueListenerComponent
    public const int Parent = 18; // ParentComponent
    public const int PoolView = 19; // PoolViewComponent
    public const int View = 20; // ViewComponent
    
    /// <summary>
    /// Equals the 21 entries in each array and the 21 that LeagueContext passes to its base
    /// constructor; all three must change together.
    /// </summary>
    public const int TotalComponents = 21;

    /// <summary>
    /// Position i names the component whose constant is i; for example, componentNames[13] is
    /// "LeagueLinkRank".
    /// </summary>
    public static readonly string[] componentNames = {
        "AnyLeagueBorderMedalListener",
        "AnyLeagueLinkListener",
        "AnyLeagueLinkRankListener",
        "AnyLeagueRewardListener",
        "Asset",
        "AssetLoaded",
        "BorderLevel",
        "BorderLevelListener",
        "BorderValue",
        "BorderValueListener",
        "Destroyed",
        "LeagueBorderMedal",
        "LeagueLink",
        "LeagueLinkRank",
        "LeagueParentListener",
        "LeagueReward",
        "LeagueValue",
        "LeagueValueListener",
        "Parent",
        "PoolView",
        "View"
    };

    /// <summary>
    /// Kept in the same order as componentNames, so componentTypes[13] is
    /// typeof(LeagueLinkRankComponent).
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AnyLeagueBorderMedalListenerComponent),
        typeof(AnyLeagueLinkListenerComponent),
        typeof(AnyLeagueLinkRankListenerComponent),
        typeof(AnyLeagueRewardListenerComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(BorderLevelComponent),
        typeof(BorderLevelListenerComponent),
        typeof(BorderValueComponent),
        typeof(BorderValueListenerComponent),
        typeof(DestroyedComponent),
        typeof(LeagueBorderMedalComponent),
        typeof(LeagueLinkComponent),
        typeof(LeagueLinkRankComponent),
        typeof(LeagueParentListenerComponent),
        typeof(LeagueRewardComponent),
        typeof(LeagueValueComponent),
        typeof(LeagueValueListenerComponent),
        typeof(ParentComponent),
        typeof(PoolViewComponent),
        typeof(ViewComponent)
    };
}
