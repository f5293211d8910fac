/// <summary>
/// Defines the attribute that tags components for the Game context and the table that gives each of
/// its 71 component types a fixed slot number. GameAttribute passes the name "Game" to the Entitas
/// ContextAttribute base, so a component class carrying it belongs to the Game context.
/// GameComponentsLookup holds three parallel pieces that must agree: one integer constant per
/// component, a name array and a type array, where position i of each array describes the component
/// whose constant equals i. Entitas addresses components by integer index, so these numbers are
/// what tie slots, names and types together.
/// </summary>
public sealed class GameAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute { 
    /// <summary>
    /// The string passed to the base constructor is the context name that tagged components are
    /// assigned to; it is the same name, Game, whose components this lookup numbers.
    /// </summary>
    public GameAttribute() : base("Game") { }
}

/// <summary>
/// Holds only static data. The indices are compile-time constants, so any code that uses them has
/// the number built into it. Renumbering here therefore means rebuilding everything that references
/// them, and changing the arrays below in step.
/// </summary>
public static class GameComponentsLookup {
    /// <summary>
    /// Indices start at 0 and run without gaps to 70, one per component, so each constant is also a
    /// valid position in componentNames and componentTypes. For example, ActiveGameMode = 0 pairs
    /// with "ActiveGameMode" and typeof(ActiveGameModeComponent) at position 0.
    /// </summary>
    public const int ActiveGameMode = 0; // ActiveGameModeComponent
    public const int AdsRequested = 1; // AdsRequestedComponent
    public const int AdsResult = 2; // AdsResultComponent
    public const int AnyGameNotificationListener = 3; // AnyGameNotificationListenerComponent
    public const int AnyGameStateListener = 4; // AnyGameStateListenerComponent
    public const int AnySessionListener = 5; // AnySessionListenerComponent
    public const int AnySessionTimeListener = 6; // AnySessionTimeListenerComponent
    public const int AnyTimeToStartGameListener = 7; // AnyTimeToStartGameListenerComponent
    public const int AnyTimeToStartGameRemovedListener = 8; // AnyTimeToStartGameRemovedListenerComponent
    public const int AnyTutorialListener = 9; // AnyTutorialListenerComponent
    public const int AnyTutorialRemovedListener = 10; // AnyTutorialRemovedListenerComponent
    /// <summary>
    /// Index spaces are per context. AssetComponent is slot 11 here but slot 4 in
    /// LeagueComponentsLookup, and slot 4 here is AnyGameStateListener, so a Game index applied to
    /// a League entity addresses a different component.
    /// </summary>
    public const int Asset = 11; // AssetComponent
    public const int AssetLoaded = 12; // AssetLoadedComponent
    public const int Blur = 13; // BlurComponent
    public const int BlurOrder = 14; // BlurOrderComponent
    public const int CarAnalytics = 15; // CarAnalyticsComponent
    public const int Curve = 16; // CurveComponent
    public const int CurveTime = 17; // CurveTimeComponent
    public const int DelayedState = 18; // DelayedStateComponent
    /// <summary>
    /// DestroyedComponent is 19 here and 10 in the League table, another shared type whose slot
    /// depends on the context.
    /// </summary>
    public const int Destroyed = 19; // DestroyedComponent
    public const int Finished = 20; // FinishedComponent
    public const int GameAdsResultListener = 21; // GameAdsResultListenerComponent
    public const int GameAnyFinishedListener = 22; // GameAnyFinishedListenerComponent
    public const int GameAnyPlaceListener = 23; // GameAnyPlaceListenerComponent
    public const int GameAnyUiHandlerListener = 24; // GameAnyUiHandlerListenerComponent
    public const int GameBlurListener = 25; // GameBlurListenerComponent
    public const int GameBlurRemovedListener = 26; // GameBlurRemovedListenerComponent
    public const int GameFocus = 27; // GameFocusComponent
    public const int GameGameModeListener = 28; // GameGameModeListenerComponent
    public const int GameHandlerRemovedListener = 29; // GameHandlerRemovedListenerComponent
    public const int GameMode = 30; // GameModeComponent
    public const int GameModeLocked = 31; // GameModeLockedComponent
    public const int GameModeLockedListener = 32; // GameModeLockedListenerComponent
    public const int GameModeLockedRemovedListener = 33; // GameModeLockedRemovedListenerComponent
    public const int GameNameListener = 34; // GameNameListenerComponent
    public const int GameNotification = 35; // GameNotificationComponent
    public const int GameNotificationQuantity = 36; // GameNotificationQuantityComponent
    public const int GameNotificationUpdate = 37; // GameNotificationUpdateComponent
    public const int GameParentListener = 38; // GameParentListenerComponent
    public const int GamePause = 39; // GamePauseComponent
    public const int GamePlayerListener = 40; // GamePlayerListenerComponent
    public const int GameState = 41; // GameStateComponent
    public const int GameTimeRemainingListener = 42; // GameTimeRemainingListenerComponent
    public const int GameTimeRemainingRemovedListener = 43; // GameTimeRemainingRemovedListenerComponent
    public const int GameTimeScaleListener = 44; // GameTimeScaleListenerComponent
    public const int GameTimeScaleRemovedListener = 45; // GameTimeScaleRemovedListenerComponent
    public const int GameTimeValidationRequestedRemovedListener = 46; // GameTimeValidationRequestedRemovedListenerComponent
    public const int GameTimeValidationStatusListener = 47; // GameTimeValidationStatusListenerComponent
    public const int GameUiHandlerListener = 48; // GameUiHandlerListenerComponent
    public const int Handler = 49; // HandlerComponent
    public const int Killstreak = 50; // KillstreakComponent
    public const int League = 51; // LeagueComponent
    public const int Name = 52; // NameComponent
    public const int Parent = 53; // ParentComponent
    public const int Place = 54; // PlaceComponent
    public const int Player = 55; // PlayerComponent
    public const int PoolView = 56; // PoolViewComponent
    public const int RaceResult = 57; // RaceResultComponent
    public const int Session = 58; // SessionComponent
    public const int SessionTime = 59; // SessionTimeComponent
    public const int TimeRemaining = 60; // TimeRemainingComponent
    public const int TimeScale = 61; // TimeScaleComponent
    public const int TimeToStartGame = 62; // TimeToStartGameComponent
    public const int TimeValidationRequested = 63; // TimeValidationRequestedComponent
    public const int TimeValidationStatus = 64; // TimeValidationStatusComponent
    public const int TutorialAnnouncer = 65; // TutorialAnnouncerComponent
    public const int TutorialAnnouncerListener = 66; // TutorialAnnouncerListenerComponent
    /// <summary>
    /// The sequence follows the component type names including their Component suffix. That is why
    /// TutorialAnnouncer (65) and TutorialAnnouncerListener (66) come before Tutorial (67):
    /// "TutorialA..." sorts before "TutorialC...". Likewise GameMode (30) precedes GameModeLocked
    /// (31).
    /// </summary>
    public const int Tutorial = 67; // TutorialComponent
    public const int TutorialInfo = 68; // TutorialInfoComponent
    public const int UiHandler = 69; // UiHandlerComponent
    /// <summary>
    /// View holds the last slot, 70. Inserting a new component anywhere in the sequence shifts
    /// every later index by one and raises TotalComponents to 72.
    /// </summary>
    public const int View = 70; // ViewComponent
    
    /// <summary>
    /// Equals the highest index plus one (70 + 1 = 71) and the length of both arrays. A context
    /// built from this table sizes each entity's component storage with it, as LeagueContext passes
    /// 21 for its own table.
    /// </summary>
    public const int TotalComponents = 71;

    /// <summary>
    /// Display names, one per index, for reporting a component by name; LeagueMatcher, for
    /// instance, assigns its own table's equivalent array to matcher.componentNames. Each entry is
    /// the type name without the Component suffix, e.g. index 13 is "Blur" for BlurComponent.
    /// </summary>
    public static readonly string[] componentNames = {
        "ActiveGameMode",
        "AdsRequested",
        "AdsResult",
        "AnyGameNotificationListener",
        "AnyGameStateListener",
        "AnySessionListener",
        "AnySessionTimeListener",
        "AnyTimeToStartGameListener",
        "AnyTimeToStartGameRemovedListener",
        "AnyTutorialListener",
        "AnyTutorialRemovedListener",
        "Asset",
        "AssetLoaded",
        "Blur",
        "BlurOrder",
        "CarAnalytics",
        "Curve",
        "CurveTime",
        "DelayedState",
        "Destroyed",
        "Finished",
        "GameAdsResultListener",
        "GameAnyFinishedListener",
        "GameAnyPlaceListener",
        "GameAnyUiHandlerListener",
        "GameBlurListener",
        "GameBlurRemovedListener",
        "GameFocus",
        "GameGameModeListener",
        "GameHandlerRemovedListener",
        "GameMode",
        "GameModeLocked",
        "GameModeLockedListener",
        "GameModeLockedRemovedListener",
        "GameNameListener",
        "GameNotification",
        "GameNotificationQuantity",
        "GameNotificationUpdate",
        "GameParentListener",
        "GamePause",
        "GamePlayerListener",
        "GameState",
        "GameTimeRemainingListener",
        "GameTimeRemainingRemovedListener",
        "GameTimeScaleListener",
        "GameTimeScaleRemovedListener",
        "GameTimeValidationRequestedRemovedListener",
        "GameTimeValidationStatusListener",
        "GameUiHandlerListener",
        "Handler",
        "Killstreak",
        "League",
        "Name",
        "Parent",
        "Place",
        "Player",
        "PoolView",
        "RaceResult",
        "Session",
        "SessionTime",
        "TimeRemaining",
        "TimeScale",
        "TimeToStartGame",
        "TimeValidationRequested",
        "TimeValidationStatus",
        "TutorialAnnouncer",
        "TutorialAnnouncerListener",
        "Tutorial",
        "TutorialInfo",
        "UiHandler",
        "View"
    };

    /// <summary>
    /// Runtime types in the same order as componentNames, so componentTypes[i] and
    /// componentNames[i] describe one component. An entry inserted into one array but not the other
    /// shifts every later pairing; a new type placed before index 11 would leave "Asset" paired
    /// with the wrong type.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(ActiveGameModeComponent),
        typeof(AdsRequestedComponent),
        typeof(AdsResultComponent),
        typeof(AnyGameNotificationListenerComponent),
        typeof(AnyGameStateListenerComponent),
        typeof(AnySessionListenerComponent),
        typeof(AnySessionTimeListenerComponent),
        typeof(AnyTimeToStartGameListenerComponent),
        typeof(AnyTimeToStartGameRemovedListenerComponent),
        typeof(AnyTutorialListenerComponent),
        typeof(AnyTutorialRemovedListenerComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(BlurComponent),
        typeof(BlurOrderComponent),
        typeof(CarAnalyticsComponent),
        typeof(CurveComponent),
        typeof(CurveTimeComponent),
        typeof(DelayedStateComponent),
        typeof(DestroyedComponent),
        typeof(FinishedComponent),
        typeof(GameAdsResultListenerComponent),
        typeof(GameAnyFinishedListenerComponent),
        typeof(GameAnyPlaceListenerComponent),
        typeof(GameAnyUiHandlerListenerComponent),
        typeof(GameBlurListenerComponent),
        typeof(GameBlurRemovedListenerComponent),
        typeof(GameFocusComponent),
        typeof(GameGameModeListenerComponent),
        typeof(GameHandlerRemovedListenerComponent),
        typeof(GameModeComponent),
        typeof(GameModeLockedComponent),
        typeof(GameModeLockedListenerComponent),
        typeof(GameModeLockedRemovedListenerComponent),
        typeof(GameNameListenerComponent),
        typeof(GameNotificationComponent),
        typeof(GameNotificationQuantityComponent),
        typeof(GameNotificationUpdateComponent),
        typeof(GameParentListenerComponent),
        typeof(GamePauseComponent),
        typeof(GamePlayerListenerComponent),
        typeof(GameStateComponent),
        typeof(GameTimeRemainingListenerComponent),
        typeof(GameTimeRemainingRemovedListenerComponent),
        typeof(GameTimeScaleListenerComponent),
        typeof(GameTimeScaleRemovedListenerComponent),
        typeof(GameTimeValidationRequestedRemovedListenerComponent),
        typeof(GameTimeValidationStatusListenerComponent),
        typeof(GameUiHandlerListenerComponent),
        typeof(HandlerComponent),
        typeof(KillstreakComponent),
        typeof(LeagueComponent),
        typeof(NameComponent),
        typeof(ParentComponent),
        typeof(PlaceComponent),
        typeof(PlayerComponent),
        typeof(PoolViewComponent),
        typeof(RaceResultComponent),
        typeof(SessionComponent),
        typeof(SessionTimeComponent),
        typeof(TimeRemainingComponent),
        typeof(TimeScaleComponent),
        typeof(TimeToStartGameComponent),
        typeof(TimeValidationRequestedComponent),
        typeof(TimeValidationStatusComponent),
        typeof(TutorialAnnouncerComponent),
        typeof(TutorialAnnouncerListenerComponent),
        typeof(TutorialComponent),
        typeof(TutorialInfoComponent),
        typeof(UiHandlerComponent),
        typeof(ViewComponent)
    };
}
