/// <summary>
/// Gives every Meta component a fixed integer index and holds two arrays, one of names and one of
/// types, in that same order. Index n therefore picks out one component three ways: the constant
/// equal to n, componentNames[n] and componentTypes[n]. MetaContext passes both arrays into its
/// ContextInfo and passes the count as the literal 65. If one of these three is reordered or
/// resized without the others, indices, names and types stop matching.
/// </summary>
public static class MetaComponentsLookup {

    /// <summary>
    /// Values start at 0 and go up by one, following the alphabetical order of the names. Entitas
    /// uses them as slots in each entity's component array, so no value may repeat or be skipped.
    /// </summary>
    public const int Active = 0;
    public const int ActualInteger = 1;
    public const int AdsRequested = 2;
    public const int AdsResult = 3;
    public const int AnyChestStateListener = 4;
    public const int AnyCoinsListener = 5;
    public const int AnyGearsListener = 6;
    public const int AnyGemsListener = 7;
    public const int AnyMusicListener = 8;
    public const int AnyNotificationListener = 9;
    public const int AnySoundsListener = 10;
    public const int AnyStartOpenChestListener = 11;
    public const int AnyVibrationListener = 12;
    /// <summary>
    /// Each value comes only from the name's alphabetical position. Adding or removing a component
    /// before an entry shifts that entry's number, so other code should use these constants and
    /// never the raw numbers.
    /// </summary>
    public const int Asset = 13;
    public const int AssetLoaded = 14;
    public const int ChestBoostPopupForced = 15;
    public const int ChestHangarState = 16;
    public const int ChestHangarStateListener = 17;
    public const int ChestsGiveInfo = 18;
    public const int ChestState = 19;
    /// <summary>
    /// The Meta-prefixed listener components fill the unbroken range 30 to 45.
    /// </summary>
    public const int Coins = 20;
    public const int CurrencyAnalyticsEarn = 21;
    public const int CurrencyAnalyticsSpend = 22;
    public const int Destroyed = 23;
    public const int Gears = 24;
    public const int Gems = 25;
    public const int Integer = 26;
    public const int IntegerDynamicChangeValue = 27;
    public const int InternetAvailable = 28;
    public const int League = 29;
    public const int MetaActiveListener = 30;
    public const int MetaActiveRemovedListener = 31;
    public const int MetaAdsResultListener = 32;
    public const int MetaAnyActualIntegerListener = 33;
    public const int MetaAnyIntegerListener = 34;
    public const int MetaAnyUiHandlerListener = 35;
    /// <summary>
    /// Plain data components resume here after the listener block. The list is sorted purely by
    /// name, not grouped by role.
    /// </summary>
    public const int MetaIntegerListener = 36;
    public const int MetaNewListener = 37;
    public const int MetaNewRemovedListener = 38;
    public const int MetaParentListener = 39;
    public const int MetaSiblingIndexListener = 40;
    public const int MetaTimeRemainingListener = 41;
    public const int MetaTimeRemainingRemovedListener = 42;
    public const int MetaTimeValidationRequestedRemovedListener = 43;
    public const int MetaTimeValidationStatusListener = 44;
    public const int MetaUiHandlerListener = 45;
    public const int Music = 46;
    public const int New = 47;
    public const int Notification = 48;
    public const int OpeningChest = 49;
    public const int Parent = 50;
    public const int PoolView = 51;
    public const int Rank = 52;
    public const int Replaced = 53;
    /// <summary>
    /// View is the highest index, 64, which is one less than TotalComponents.
    /// </summary>
    public const int ResultScreenChest = 54;
    public const int SettingsType = 55;
    public const int SiblingIndex = 56;
    public const int Sounds = 57;
    public const int StartOpenChest = 58;
    public const int TimeRemaining = 59;
    public const int TimeValidationRequested = 60;
    public const int TimeValidationStatus = 61;
    public const int UiHandler = 62;
    public const int Vibration = 63;
    public const int View = 64;

    /// <summary>
    /// The values 0 through 64 give 65 entries, and both arrays must have this same length.
    /// MetaContext hard-codes 65 as well, so that number has to change along with this one.
    /// </summary>
    public const int TotalComponents = 65;

    /// <summary>
    /// Slot n holds the name of the component whose constant is n. For example, componentNames[20]
    /// is "Coins" because Coins = 20. The context's ContextInfo uses this array for readable
    /// component names.
    /// </summary>
    public static readonly string[] componentNames = {
        "Active",
        "ActualInteger",
        "AdsRequested",
        "AdsResult",
        "AnyChestStateListener",
        "AnyCoinsListener",
        "AnyGearsListener",
        "AnyGemsListener",
        "AnyMusicListener",
        "AnyNotificationListener",
        "AnySoundsListener",
        "AnyStartOpenChestListener",
        "AnyVibrationListener",
        "Asset",
        "AssetLoaded",
        "ChestBoostPopupForced",
        "ChestHangarState",
        "ChestHangarStateListener",
        "ChestsGiveInfo",
        "ChestState",
        "Coins",
        "CurrencyAnalyticsEarn",
        "CurrencyAnalyticsSpend",
        "Destroyed",
        "Gears",
        "Gems",
        "Integer",
        "IntegerDynamicChangeValue",
        "InternetAvailable",
        "League",
        "MetaActiveListener",
        "MetaActiveRemovedListener",
        "MetaAdsResultListener",
        "MetaAnyActualIntegerListener",
        "MetaAnyIntegerListener",
        "MetaAnyUiHandlerListener",
        "MetaIntegerListener",
        "MetaNewListener",
        "MetaNewRemovedListener",
        "MetaParentListener",
        "MetaSiblingIndexListener",
        "MetaTimeRemainingListener",
        "MetaTimeRemainingRemovedListener",
        "MetaTimeValidationRequestedRemovedListener",
        "MetaTimeValidationStatusListener",
        "MetaUiHandlerListener",
        "Music",
        "New",
        "Notification",
        "OpeningChest",
        "Parent",
        "PoolView",
        "Rank",
        "Replaced",
        "ResultScreenChest",
        "SettingsType",
        "SiblingIndex",
        "Sounds",
        "StartOpenChest",
        "TimeRemaining",
        "TimeValidationRequested",
        "TimeValidationStatus",
        "UiHandler",
        "Vibration",
        "View"
    };

    /// <summary>
    /// This array runs parallel to componentNames: componentTypes[20] is typeof(CoinsComponent),
    /// matching Coins = 20. An entry out of place would make the index, the name and the type point
    /// at different components.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(ActiveComponent),
        typeof(ActualIntegerComponent),
        typeof(AdsRequestedComponent),
        typeof(AdsResultComponent),
        typeof(AnyChestStateListenerComponent),
        typeof(AnyCoinsListenerComponent),
        typeof(AnyGearsListenerComponent),
        typeof(AnyGemsListenerComponent),
        typeof(AnyMusicListenerComponent),
        typeof(AnyNotificationListenerComponent),
        typeof(AnySoundsListenerComponent),
        typeof(AnyStartOpenChestListenerComponent),
        typeof(AnyVibrationListenerComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(ChestBoostPopupForcedComponent),
        typeof(ChestHangarStateComponent),
        typeof(ChestHangarStateListenerComponent),
        typeof(ChestsGiveInfoComponent),
        typeof(ChestStateComponent),
        typeof(CoinsComponent),
        typeof(CurrencyAnalyticsEarnComponent),
        typeof(CurrencyAnalyticsSpendComponent),
        typeof(DestroyedComponent),
        typeof(GearsComponent),
        typeof(GemsComponent),
        typeof(IntegerComponent),
        typeof(IntegerDynamicChangeValueComponent),
        typeof(InternetAvailableComponent),
        typeof(LeagueComponent),
        typeof(MetaActiveListenerComponent),
        typeof(MetaActiveRemovedListenerComponent),
        typeof(MetaAdsResultListenerComponent),
        typeof(MetaAnyActualIntegerListenerComponent),
        typeof(MetaAnyIntegerListenerComponent),
        typeof(MetaAnyUiHandlerListenerComponent),
        typeof(MetaIntegerListenerComponent),
        typeof(MetaNewListenerComponent),
        typeof(MetaNewRemovedListenerComponent),
        typeof(MetaParentListenerComponent),
        typeof(MetaSiblingIndexListenerComponent),
        typeof(MetaTimeRemainingListenerComponent),
        typeof(MetaTimeRemainingRemovedListenerComponent),
        typeof(MetaTimeValidationRequestedRemovedListenerComponent),
        typeof(MetaTimeValidationStatusListenerComponent),
        typeof(MetaUiHandlerListenerComponent),
        typeof(MusicComponent),
        typeof(NewComponent),
        typeof(NotificationComponent),
        typeof(OpeningChestComponent),
        typeof(ParentComponent),
        typeof(PoolViewComponent),
        typeof(RankComponent),
        typeof(ReplacedComponent),
        typeof(ResultScreenChestComponent),
        typeof(SettingsTypeComponent),
        typeof(SiblingIndexComponent),
        typeof(SoundsComponent),
        typeof(StartOpenChestComponent),
        typeof(TimeRemainingComponent),
        typeof(TimeValidationRequestedComponent),
        typeof(TimeValidationStatusComponent),
        typeof(UiHandlerComponent),
        typeof(VibrationComponent),
        typeof(ViewComponent)
    };
}
