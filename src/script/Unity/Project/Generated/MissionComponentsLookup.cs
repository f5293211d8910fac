/// <summary>
/// Gives each of the 39 Mission component kinds a fixed integer index and keeps two arrays, names
/// and types, ordered so that position i describes the component whose constant is i. The context
/// constructor reads TotalComponents and both arrays, and the matcher class turns each constant
/// into a single-component filter that carries componentNames. The three lists are parallel and
/// must stay in step: a constant, its name and its type all sit at the same position.
/// </summary>
public static class MissionComponentsLookup {

    /// <summary>
    /// Indices run from 0 upward in alphabetical order of the component names, with no gaps.
    /// Because they are const values, they are compiled into every caller, so changing one means
    /// rebuilding the code that uses it.
    /// </summary>
    public const int Active = 0;
    public const int AnyButtonListener = 1;
    public const int Asset = 2;
    public const int AssetLoaded = 3;
    public const int Button = 4;
    public const int CarClass = 5;
    public const int CarEnergy = 6;
    public const int CompletedMissionsCount = 7;
    public const int DailyMissionReward = 8;
    public const int Destroyed = 9;
    public const int GameMode = 10;
    public const int Integer = 11;
    public const int MissionActiveListener = 12;
    public const int MissionActiveRemovedListener = 13;
    public const int MissionAnyCarEnergyListener = 14;
    public const int MissionAnyIntegerListener = 15;
    public const int MissionAnyUiHandlerListener = 16;
    public const int MissionGameModeListener = 17;
    public const int MissionIntegerListener = 18;
    public const int MissionQuantityListener = 19;
    /// <summary>
    /// Worked example of the alignment: MissionReward is 20, so componentNames[20] is
    /// "MissionReward" and componentTypes[20] is typeof(MissionRewardComponent).
    /// </summary>
    public const int MissionReward = 20;
    public const int MissionRewardListener = 21;
    public const int MissionState = 22;
    public const int MissionStateListener = 23;
    public const int MissionTimeRemainingListener = 24;
    public const int MissionTimeRemainingRemovedListener = 25;
    public const int MissionTimeValidationRequestedRemovedListener = 26;
    public const int MissionTimeValidationStatusListener = 27;
    public const int MissionType = 28;
    public const int MissionTypeListener = 29;
    public const int MissionUiHandlerListener = 30;
    public const int PoolView = 31;
    public const int Quantity = 32;
    public const int Replaced = 33;
    public const int TimeRemaining = 34;
    public const int TimeValidationRequested = 35;
    public const int TimeValidationStatus = 36;
    public const int UiHandler = 37;
    public const int View = 38;

    /// <summary>
    /// Equals the highest index plus one (View is 38, so 39) and the length of both arrays;
    /// MissionContext passes it to its base as the component count.
    /// </summary>
    public const int TotalComponents = 39;

    /// <summary>
    /// Entries are read by index, so an entry out of place would show one component under another's
    /// name wherever matchers or the context print names.
    /// </summary>
    public static readonly string[] componentNames = {
        "Active",
        "AnyButtonListener",
        "Asset",
        "AssetLoaded",
        "Button",
        "CarClass",
        "CarEnergy",
        "CompletedMissionsCount",
        "DailyMissionReward",
        "Destroyed",
        "GameMode",
        "Integer",
        "MissionActiveListener",
        "MissionActiveRemovedListener",
        "MissionAnyCarEnergyListener",
        "MissionAnyIntegerListener",
        "MissionAnyUiHandlerListener",
        "MissionGameModeListener",
        "MissionIntegerListener",
        "MissionQuantityListener",
        "MissionReward",
        "MissionRewardListener",
        "MissionState",
        "MissionStateListener",
        "MissionTimeRemainingListener",
        "MissionTimeRemainingRemovedListener",
        "MissionTimeValidationRequestedRemovedListener",
        "MissionTimeValidationStatusListener",
        "MissionType",
        "MissionTypeListener",
        "MissionUiHandlerListener",
        "PoolView",
        "Quantity",
        "Replaced",
        "TimeRemaining",
        "TimeValidationRequested",
        "TimeValidationStatus",
        "UiHandler",
        "View"
    };

    /// <summary>
    /// Holds the component classes in the same order as componentNames; for instance, position 8 is
    /// DailyMissionRewardComponent, matching the DailyMissionReward constant.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(ActiveComponent),
        typeof(AnyButtonListenerComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(ButtonComponent),
        typeof(CarClassComponent),
        typeof(CarEnergyComponent),
        typeof(CompletedMissionsCountComponent),
        typeof(DailyMissionRewardComponent),
        typeof(DestroyedComponent),
        typeof(GameModeComponent),
        typeof(IntegerComponent),
        typeof(MissionActiveListenerComponent),
        typeof(MissionActiveRemovedListenerComponent),
        typeof(MissionAnyCarEnergyListenerComponent),
        typeof(MissionAnyIntegerListenerComponent),
        typeof(MissionAnyUiHandlerListenerComponent),
        typeof(MissionGameModeListenerComponent),
        typeof(MissionIntegerListenerComponent),
        typeof(MissionQuantityListenerComponent),
        typeof(MissionRewardComponent),
        typeof(MissionRewardListenerComponent),
        typeof(MissionStateComponent),
        typeof(MissionStateListenerComponent),
        typeof(MissionTimeRemainingListenerComponent),
        typeof(MissionTimeRemainingRemovedListenerComponent),
        typeof(MissionTimeValidationRequestedRemovedListenerComponent),
        typeof(MissionTimeValidationStatusListenerComponent),
        typeof(MissionTypeComponent),
        typeof(MissionTypeListenerComponent),
        typeof(MissionUiHandlerListenerComponent),
        typeof(PoolViewComponent),
        typeof(QuantityComponent),
        typeof(ReplacedComponent),
        typeof(TimeRemainingComponent),
        typeof(TimeValidationRequestedComponent),
        typeof(TimeValidationStatusComponent),
        typeof(UiHandlerComponent),
        typeof(ViewComponent)
    };
}
