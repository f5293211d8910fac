/// <summary>
/// Assigns each component of the Analytics context a fixed integer index and keeps, in that same
/// index order, its display name and its runtime type. As a result, componentNames[i] and
/// componentTypes[i] always describe the component whose constant is i.
/// </summary>
public static class AnalyticsComponentsLookup {

    public const int AnalyticsTimeRemainingListener = 0;
    public const int AnalyticsTimeRemainingRemovedListener = 1;
    public const int AppsflyerEvent = 2;
    public const int BossActivationType = 3;
    public const int DelayedEvent = 4;
    public const int Destroyed = 5;
    public const int FirebaseEvent = 6;
    public const int FirebaseScreen = 7;
    public const int FirebaseUserProperty = 8;
    public const int LeagueTypeEnter = 9;
    public const int TimeRemaining = 10;
    public const int View = 11;

    /// <summary>
    /// Equals the count of constants above and the length of both arrays. Adding a component means
    /// appending a constant, a name and a type at the same position and raising this number.
    /// </summary>
    public const int TotalComponents = 12;

    public static readonly string[] componentNames = {
        "AnalyticsTimeRemainingListener",
        "AnalyticsTimeRemainingRemovedListener",
        "AppsflyerEvent",
        "BossActivationType",
        "DelayedEvent",
        "Destroyed",
        "FirebaseEvent",
        "FirebaseScreen",
        "FirebaseUserProperty",
        "LeagueTypeEnter",
        "TimeRemaining",
        "View"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(AnalyticsTimeRemainingListenerComponent),
        typeof(AnalyticsTimeRemainingRemovedListenerComponent),
        typeof(AppsflyerEventComponent),
        typeof(BossActivationTypeComponent),
        typeof(DelayedEventComponent),
        typeof(DestroyedComponent),
        typeof(FirebaseEventComponent),
        typeof(FirebaseScreenComponent),
        typeof(FirebaseUserPropertyComponent),
        typeof(LeagueTypeEnterComponent),
        typeof(TimeRemainingComponent),
        typeof(ViewComponent)
    };
}
