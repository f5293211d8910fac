/// <summary>
/// Fixes the component indices of the Ua context and the name and type tables that go with them.
/// Each constant is a slot number from 0 to 18, and componentNames and componentTypes are read by
/// those same numbers, so the three lists must stay in the same order: UaSettings is 17,
/// componentNames[17] is "UaSettings" and componentTypes[17] is typeof(UaSettingsComponent).
/// UaContext passes TotalComponents and both arrays to its base constructor, and UaMatcher builds
/// each of its matchers from these constants.
/// </summary>
public static class UaComponentsLookup {
    public const int ActualInteger = 0;
    public const int AnnouncersDisabled = 1;
    public const int AnnouncersDisabledListener = 2;
    public const int AnnouncersDisabledRemovedListener = 3;
    public const int CarUiDisabled = 4;
    public const int CarUiDisabledListener = 5;
    public const int CarUiDisabledRemovedListener = 6;
    public const int HangarLeftUiDisabled = 7;
    public const int HangarLeftUiDisabledListener = 8;
    public const int HangarLeftUiDisabledRemovedListener = 9;
    public const int IngameUiDisabled = 10;
    public const int IngameUiDisabledListener = 11;
    public const int IngameUiDisabledRemovedListener = 12;
    public const int Integer = 13;
    public const int UaAnyActualIntegerListener = 14;
    public const int UaAnyIntegerListener = 15;
    public const int UaIntegerListener = 16;
    public const int UaSettings = 17;
    public const int UaTimeOffset = 18;

    /// <summary>
    /// Must equal the number of index constants and the length of both arrays; with 19 slots the
    /// highest valid index is 18, so adding a component means raising this count as well.
    /// </summary>
    public const int TotalComponents = 19;

    public static readonly string[] componentNames = {
        "ActualInteger",
        "AnnouncersDisabled",
        "AnnouncersDisabledListener",
        "AnnouncersDisabledRemovedListener",
        "CarUiDisabled",
        "CarUiDisabledListener",
        "CarUiDisabledRemovedListener",
        "HangarLeftUiDisabled",
        "HangarLeftUiDisabledListener",
        "HangarLeftUiDisabledRemovedListener",
        "IngameUiDisabled",
        "IngameUiDisabledListener",
        "IngameUiDisabledRemovedListener",
        "Integer",
        "UaAnyActualIntegerListener",
        "UaAnyIntegerListener",
        "UaIntegerListener",
        "UaSettings",
        "UaTimeOffset"
    };

    /// <summary>
    /// Holds the component type for each index in the same order as componentNames; a type placed
    /// out of order would be reported under another component's name.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(ActualIntegerComponent),
        typeof(AnnouncersDisabledComponent),
        typeof(AnnouncersDisabledListenerComponent),
        typeof(AnnouncersDisabledRemovedListenerComponent),
        typeof(CarUiDisabledComponent),
        typeof(CarUiDisabledListenerComponent),
        typeof(CarUiDisabledRemovedListenerComponent),
        typeof(HangarLeftUiDisabledComponent),
        typeof(HangarLeftUiDisabledListenerComponent),
        typeof(HangarLeftUiDisabledRemovedListenerComponent),
        typeof(IngameUiDisabledComponent),
        typeof(IngameUiDisabledListenerComponent),
        typeof(IngameUiDisabledRemovedListenerComponent),
        typeof(IntegerComponent),
        typeof(UaAnyActualIntegerListenerComponent),
        typeof(UaAnyIntegerListenerComponent),
        typeof(UaIntegerListenerComponent),
        typeof(UaSettingsComponent),
        typeof(UaTimeOffsetComponent)
    };
}
