/// <summary>
/// Gives each Slot component a fixed index from 0 to 20 and keeps parallel names and types tables,
/// where position i describes the component whose constant is i. SlotMatcher builds its matchers
/// from these constants and attaches componentNames. SlotContext passes both arrays to
/// Entitas.ContextInfo, so all three must change together.
/// </summary>
public static class SlotComponentsLookup {

    public const int AnyLaunchedListener = 0;
    public const int AnySlotListener = 1;
    public const int AnySlotRemovedListener = 2;
    public const int Asset = 3;
    public const int AssetLoaded = 4;
    public const int CharacterDance = 5;
    public const int CharacterDanceRemovedListener = 6;
    public const int Destroyed = 7;
    public const int Launched = 8;
    public const int New = 9;
    public const int Parent = 10;
    public const int PoolView = 11;
    public const int Replaced = 12;
    public const int Selected = 13;
    public const int SlotAnySelectedListener = 14;
    public const int SlotAnySelectedRemovedListener = 15;
    public const int Slot = 16;
    public const int SlotNewListener = 17;
    public const int SlotNewRemovedListener = 18;
    public const int SlotParentListener = 19;
    public const int View = 20;

    /// <summary>
    /// Equals the highest index, 20, plus one. SlotContext repeats it as the literal 21, which must
    /// change along with it.
    /// </summary>
    public const int TotalComponents = 21;

    public static readonly string[] componentNames = {
        "AnyLaunchedListener",
        "AnySlotListener",
        "AnySlotRemovedListener",
        "Asset",
        "AssetLoaded",
        "CharacterDance",
        "CharacterDanceRemovedListener",
        "Destroyed",
        "Launched",
        "New",
        "Parent",
        "PoolView",
        "Replaced",
        "Selected",
        "SlotAnySelectedListener",
        "SlotAnySelectedRemovedListener",
        "Slot",
        "SlotNewListener",
        "SlotNewRemovedListener",
        "SlotParentListener",
        "View"
    };

    /// <summary>
    /// Must list 21 types in componentNames order. For instance, position 13 is
    /// typeof(SelectedComponent), beside the name "Selected" and the constant Selected = 13.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AnyLaunchedListenerComponent),
        typeof(AnySlotListenerComponent),
        typeof(AnySlotRemovedListenerComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(CharacterDanceComponent),
        typeof(CharacterDanceRemovedListenerComponent),
        typeof(DestroyedComponent),
        typeof(LaunchedComponent),
        typeof(NewComponent),
        typeof(ParentComponent),
        typeof(PoolViewComponent),
        typeof(ReplacedComponent),
        typeof(SelectedComponent),
        typeof(SlotAnySelectedListenerComponent),
        typeof(SlotAnySelectedRemovedListenerComponent),
        typeof(SlotComponent),
        typeof(SlotNewListenerComponent),
        typeof(SlotNewRemovedListenerComponent),
        typeof(SlotParentListenerComponent),
        typeof(ViewComponent)
    };
}
