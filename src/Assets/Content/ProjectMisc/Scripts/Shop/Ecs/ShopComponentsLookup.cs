/// <summary>
/// Assigns each shop component a fixed integer index from 0 to 46 and keeps two tables,
/// componentNames and componentTypes, in which position i describes the component whose constant
/// equals i. The constants, the count and both arrays work as one contract. SlotComponentsLookup
/// has the same shape, and SlotContext hands its arrays to Entitas.ContextInfo and passes the count
/// as the number of component slots. Adding, removing or reordering a component therefore means
/// editing the constant, TotalComponents and both arrays at the same position. Otherwise a lookup
/// by index lands on the wrong name or type.
/// </summary>
public static class ShopComponentsLookup {

    /// <summary>
    /// Indices run from 0 to 46 with no gaps or repeats, so each one is also a position in
    /// componentNames and componentTypes. For example, ActiveInScroll is 0: its name is the first
    /// string and its type is typeof(ActiveInScrollComponent).
    /// </summary>
    public const int ActiveInScroll = 0;
    public const int AdsRequested = 1;
    public const int AdsResult = 2;
    public const int AnyBankCellListener = 3;
    public const int AnyRibbonListener = 4;
    public const int AnyShopItemDataListener = 5;
    /// <summary>
    /// Indices belong to this table only. Asset is 6 here but 3 in SlotComponentsLookup, even
    /// though both lookups list typeof(AssetComponent), so a Slot index must not be used against
    /// shop entities.
    /// </summary>
    public const int Asset = 6;
    public const int AssetLoaded = 7;
    public const int BankCell = 8;
    public const int Destroyed = 9;
    public const int FreeCard = 10;
    public const int FreeChest = 11;
    public const int FreeCoins = 12;
    public const int FreeGems = 13;
    public const int FreeItemGet = 14;
    public const int GameNotificationUpdate = 15;
    public const int PoolView = 16;
    public const int PurchaseInfo = 17;
    public const int PurchaseRequested = 18;
    public const int PurchaseResult = 19;
    public const int PurchaseResultListener = 20;
    public const int Ribbon = 21;
    public const int Selected = 22;
    public const int ShopActiveInScrollListener = 23;
    public const int ShopActiveInScrollRemovedListener = 24;
    public const int ShopAdsResultListener = 25;
    public const int ShopAnySelectedListener = 26;
    public const int ShopAnySelectedRemovedListener = 27;
    public const int ShopAnyUiHandlerListener = 28;
    public const int ShopCarData = 29;
    public const int ShopCarDataListener = 30;
    public const int ShopCardData = 31;
    public const int ShopCardDataListener = 32;
    public const int ShopItemData = 33;
    public const int ShopItemId = 34;
    public const int ShopPrice = 35;
    public const int ShopPriceListener = 36;
    public const int ShopTimeRemainingListener = 37;
    public const int ShopTimeRemainingRemovedListener = 38;
    public const int ShopTimeValidationRequestedRemovedListener = 39;
    public const int ShopTimeValidationStatusListener = 40;
    public const int ShopUiHandlerListener = 41;
    public const int TimeRemaining = 42;
    public const int TimeValidationRequested = 43;
    public const int TimeValidationStatus = 44;
    public const int UiHandler = 45;
    public const int View = 46;

    /// <summary>
    /// One more than the highest index, 46, giving 47. It must equal the length of both arrays
    /// below, because every index up to 46 needs an entry in each.
    /// </summary>
    public const int TotalComponents = 47;

    /// <summary>
    /// Entry i is the name for index i. For example, entry 22 is "Selected", matching the Selected
    /// constant, and entry 46 is "View".
    /// </summary>
    public static readonly string[] componentNames = {
        "ActiveInScroll",
        "AdsRequested",
        "AdsResult",
        "AnyBankCellListener",
        "AnyRibbonListener",
        "AnyShopItemDataListener",
        "Asset",
        "AssetLoaded",
        "BankCell",
        "Destroyed",
        "FreeCard",
        "FreeChest",
        "FreeCoins",
        "FreeGems",
        "FreeItemGet",
        "GameNotificationUpdate",
        "PoolView",
        "PurchaseInfo",
        "PurchaseRequested",
        "PurchaseResult",
        "PurchaseResultListener",
        "Ribbon",
        "Selected",
        "ShopActiveInScrollListener",
        "ShopActiveInScrollRemovedListener",
        "ShopAdsResultListener",
        "ShopAnySelectedListener",
        "ShopAnySelectedRemovedListener",
        "ShopAnyUiHandlerListener",
        "ShopCarData",
        "ShopCarDataListener",
        "ShopCardData",
        "ShopCardDataListener",
        "ShopItemData",
        "ShopItemId",
        "ShopPrice",
        "ShopPriceListener",
        "ShopTimeRemainingListener",
        "ShopTimeRemainingRemovedListener",
        "ShopTimeValidationRequestedRemovedListener",
        "ShopTimeValidationStatusListener",
        "ShopUiHandlerListener",
        "TimeRemaining",
        "TimeValidationRequested",
        "TimeValidationStatus",
        "UiHandler",
        "View"
    };

    /// <summary>
    /// Entry i is the component class for index i, so the array must list exactly 47 types in the
    /// same order as componentNames. A type placed one slot off would pair every later index with
    /// its neighbour's class, such as index 33, ShopItemData, taking typeof(ShopItemIdComponent).
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(ActiveInScrollComponent),
        typeof(AdsRequestedComponent),
        typeof(AdsResultComponent),
        typeof(AnyBankCellListenerComponent),
        typeof(AnyRibbonListenerComponent),
        typeof(AnyShopItemDataListenerComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(BankCellComponent),
        typeof(DestroyedComponent),
        typeof(FreeCardComponent),
        typeof(FreeChestComponent),
        typeof(FreeCoinsComponent),
        typeof(FreeGemsComponent),
        typeof(FreeItemGetComponent),
        typeof(GameNotificationUpdateComponent),
        typeof(PoolViewComponent),
        typeof(PurchaseInfoComponent),
        typeof(PurchaseRequestedComponent),
        typeof(PurchaseResultComponent),
        typeof(PurchaseResultListenerComponent),
        typeof(RibbonComponent),
        typeof(SelectedComponent),
        typeof(ShopActiveInScrollListenerComponent),
        typeof(ShopActiveInScrollRemovedListenerComponent),
        typeof(ShopAdsResultListenerComponent),
        typeof(ShopAnySelectedListenerComponent),
        typeof(ShopAnySelectedRemovedListenerComponent),
        typeof(ShopAnyUiHandlerListenerComponent),
        typeof(ShopCarDataComponent),
        typeof(ShopCarDataListenerComponent),
        typeof(ShopCardDataComponent),
        typeof(ShopCardDataListenerComponent),
        typeof(ShopItemDataComponent),
        typeof(ShopItemIdComponent),
        typeof(ShopPriceComponent),
        typeof(ShopPriceListenerComponent),
        typeof(ShopTimeRemainingListenerComponent),
        typeof(ShopTimeRemainingRemovedListenerComponent),
        typeof(ShopTimeValidationRequestedRemovedListenerComponent),
        typeof(ShopTimeValidationStatusListenerComponent),
        typeof(ShopUiHandlerListenerComponent),
        typeof(TimeRemainingComponent),
        typeof(TimeValidationRequestedComponent),
        typeof(TimeValidationStatusComponent),
        typeof(UiHandlerComponent),
        typeof(ViewComponent)
    };
}
