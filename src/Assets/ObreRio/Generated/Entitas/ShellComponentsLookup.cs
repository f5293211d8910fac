/// <summary>
/// Gives each shell component a fixed integer index, and keeps two parallel arrays that hold the
/// display name and the System.Type for each index. The constants, componentNames and
/// componentTypes must stay in the same order, so that constant N, componentNames[N] and
/// componentTypes[N] all describe one component. TotalComponents equals the length of both arrays.
/// Code that sizes per-entity storage by it therefore gets exactly one slot for each index from 0
/// to 49. Inserting or removing an entry shifts every later index, and both arrays and the total
/// must then change at the same position.
/// </summary>
public static class ShellComponentsLookup {

    /// <summary>
    /// Indices start at 0 and rise by one with no gaps. This lets them double as array positions in
    /// componentNames, in componentTypes and in any store sized by TotalComponents.
    /// </summary>
    public const int AnyEmptyShellsListener = 0;
    public const int AnyEmptyShellsRemovedListener = 1;
    public const int AnyNewShellListener = 2;
    public const int AnyNewShellRemovedListener = 3;
    public const int AnyShellListener = 4;
    public const int AnyShellRemovedListener = 5;
    /// <summary>
    /// Asset = 6 is the first non-listener entry. Listener and plain components are mixed in one
    /// index space, so this order follows the list rather than any grouping by role.
    /// </summary>
    public const int Asset = 6;
    public const int AssetLoaded = 7;
    public const int Destroyed = 8;
    public const int EmptyShells = 9;
    public const int EmptyShellsCount = 10;
    public const int EmptyShellsCountListener = 11;
    public const int Level = 12;
    public const int New = 13;
    public const int NewShell = 14;
    public const int NewShellPrice = 15;
    public const int NewShellPriceListener = 16;
    public const int Parent = 17;
    public const int PoolView = 18;
    public const int Quantity = 19;
    public const int Redundant = 20;
    public const int RedundantListener = 21;
    public const int RedundantRemovedListener = 22;
    public const int Replaced = 23;
    public const int ScrollIndex = 24;
    public const int Selected = 25;
    public const int SelectedSnap = 26;
    public const int ShellAnySelectedListener = 27;
    public const int ShellAnySelectedRemovedListener = 28;
    public const int ShellAnySelectedSnapListener = 29;
    public const int ShellAnyShopCardHandlerListener = 30;
    /// <summary>
    /// Worked example: Shell = 35, so componentNames[35] is "Shell" and componentTypes[35] is
    /// typeof(ShellComponent). Both arrays have entry 35 after the 35 listener and other entries
    /// that come before it.
    /// </summary>
    public const int ShellAnyShopCardHandlerRemovedListener = 31;
    public const int ShellAnySlotHandlerListener = 32;
    public const int ShellAnySlotHandlerRemovedListener = 33;
    public const int ShellAnyUiHandlerListener = 34;
    public const int Shell = 35;
    public const int ShellLevelListener = 36;
    public const int ShellLevelRemovedListener = 37;
    public const int ShellNewListener = 38;
    public const int ShellNewRemovedListener = 39;
    public const int ShellParentListener = 40;
    public const int ShellQuantityListener = 41;
    public const int ShellUiHandlerListener = 42;
    public const int Shirt = 43;
    public const int ShirtListener = 44;
    public const int ShirtRemovedListener = 45;
    public const int ShopCardHandler = 46;
    public const int SlotHandler = 47;
    public const int UiHandler = 48;
    /// <summary>
    /// View = 49 is the highest index, one less than TotalComponents, and matches the last element
    /// of both arrays.
    /// </summary>
    public const int View = 49;

    /// <summary>
    /// This is a count, not an index. Using it directly as an index would fall one past the end of
    /// both arrays, whose valid positions are 0 through 49.
    /// </summary>
    public const int TotalComponents = 50;

    /// <summary>
    /// Each string equals the identifier of the constant with the same value. A name can therefore
    /// be turned back into its index by finding its position in this array.
    /// </summary>
    public static readonly string[] componentNames = {
        "AnyEmptyShellsListener",
        "AnyEmptyShellsRemovedListener",
        "AnyNewShellListener",
        "AnyNewShellRemovedListener",
        "AnyShellListener",
        "AnyShellRemovedListener",
        "Asset",
        "AssetLoaded",
        "Destroyed",
        "EmptyShells",
        "EmptyShellsCount",
        "EmptyShellsCountListener",
        "Level",
        "New",
        "NewShell",
        "NewShellPrice",
        "NewShellPriceListener",
        "Parent",
        "PoolView",
        "Quantity",
        "Redundant",
        "RedundantListener",
        "RedundantRemovedListener",
        "Replaced",
        "ScrollIndex",
        "Selected",
        "SelectedSnap",
        "ShellAnySelectedListener",
        "ShellAnySelectedRemovedListener",
        "ShellAnySelectedSnapListener",
        "ShellAnyShopCardHandlerListener",
        "ShellAnyShopCardHandlerRemovedListener",
        "ShellAnySlotHandlerListener",
        "ShellAnySlotHandlerRemovedListener",
        "ShellAnyUiHandlerListener",
        "Shell",
        "ShellLevelListener",
        "ShellLevelRemovedListener",
        "ShellNewListener",
        "ShellNewRemovedListener",
        "ShellParentListener",
        "ShellQuantityListener",
        "ShellUiHandlerListener",
        "Shirt",
        "ShirtListener",
        "ShirtRemovedListener",
        "ShopCardHandler",
        "SlotHandler",
        "UiHandler",
        "View"
    };

    /// <summary>
    /// Each type name is the matching entry of componentNames with "Component" appended, in the
    /// same order. A reordering here that isn't repeated in the names and constants would pair an
    /// index with the wrong type.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AnyEmptyShellsListenerComponent),
        typeof(AnyEmptyShellsRemovedListenerComponent),
        typeof(AnyNewShellListenerComponent),
        typeof(AnyNewShellRemovedListenerComponent),
        typeof(AnyShellListenerComponent),
        typeof(AnyShellRemovedListenerComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(DestroyedComponent),
        typeof(EmptyShellsComponent),
        typeof(EmptyShellsCountComponent),
        typeof(EmptyShellsCountListenerComponent),
        typeof(LevelComponent),
        typeof(NewComponent),
        typeof(NewShellComponent),
        typeof(NewShellPriceComponent),
        typeof(NewShellPriceListenerComponent),
        typeof(ParentComponent),
        typeof(PoolViewComponent),
        typeof(QuantityComponent),
        typeof(RedundantComponent),
        typeof(RedundantListenerComponent),
        typeof(RedundantRemovedListenerComponent),
        typeof(ReplacedComponent),
        typeof(ScrollIndexComponent),
        typeof(SelectedComponent),
        typeof(SelectedSnapComponent),
        typeof(ShellAnySelectedListenerComponent),
        typeof(ShellAnySelectedRemovedListenerComponent),
        typeof(ShellAnySelectedSnapListenerComponent),
        typeof(ShellAnyShopCardHandlerListenerComponent),
        typeof(ShellAnyShopCardHandlerRemovedListenerComponent),
        typeof(ShellAnySlotHandlerListenerComponent),
        typeof(ShellAnySlotHandlerRemovedListenerComponent),
        typeof(ShellAnyUiHandlerListenerComponent),
        typeof(ShellComponent),
        typeof(ShellLevelListenerComponent),
        typeof(ShellLevelRemovedListenerComponent),
        typeof(ShellNewListenerComponent),
        typeof(ShellNewRemovedListenerComponent),
        typeof(ShellParentListenerComponent),
        typeof(ShellQuantityListenerComponent),
        typeof(ShellUiHandlerListenerComponent),
        typeof(ShirtComponent),
        typeof(ShirtListenerComponent),
        typeof(ShirtRemovedListenerComponent),
        typeof(ShopCardHandlerComponent),
        typeof(SlotHandlerComponent),
        typeof(UiHandlerComponent),
        typeof(ViewComponent)
    };
}
