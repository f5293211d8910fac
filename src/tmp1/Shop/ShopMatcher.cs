/// <summary>
/// Builds and caches one Entitas matcher for each Shop component, each matching entities that have
/// that single component, and offers pass-through AllOf and AnyOf factories for combined
/// conditions. Every property takes the same steps. On first read it creates an AllOf matcher from
/// the component's index in ShopComponentsLookup, attaches the lookup's component name table and
/// stores it in a static field. Every later read returns that stored instance. ShopContext reads
/// FreeCard, FreeChest, FreeCoins, FreeGems and Selected through these properties each time its
/// flag accessors run, so the cache spares a new matcher on every such read.
/// </summary>
public sealed class ShopMatcher {

    /// <summary>
    /// One lazily filled cache slot for each property below; being static, the slots are shared by
    /// all ShopContext instances, and each stays null until its property is first read.
    /// </summary>
    static Entitas.IMatcher<ShopEntity> _matcherActiveInScroll;
    static Entitas.IMatcher<ShopEntity> _matcherAdsRequested;
    static Entitas.IMatcher<ShopEntity> _matcherAdsResult;
    static Entitas.IMatcher<ShopEntity> _matcherAnyBankCellListener;
    static Entitas.IMatcher<ShopEntity> _matcherAnyRibbonListener;
    static Entitas.IMatcher<ShopEntity> _matcherAnyShopItemDataListener;
    static Entitas.IMatcher<ShopEntity> _matcherAsset;
    static Entitas.IMatcher<ShopEntity> _matcherAssetLoaded;
    static Entitas.IMatcher<ShopEntity> _matcherBankCell;
    static Entitas.IMatcher<ShopEntity> _matcherDestroyed;
    static Entitas.IMatcher<ShopEntity> _matcherFreeCard;
    static Entitas.IMatcher<ShopEntity> _matcherFreeChest;
    static Entitas.IMatcher<ShopEntity> _matcherFreeCoins;
    static Entitas.IMatcher<ShopEntity> _matcherFreeGems;
    static Entitas.IMatcher<ShopEntity> _matcherFreeItemGet;
    static Entitas.IMatcher<ShopEntity> _matcherGameNotificationUpdate;
    static Entitas.IMatcher<ShopEntity> _matcherPoolView;
    static Entitas.IMatcher<ShopEntity> _matcherPurchaseInfo;
    static Entitas.IMatcher<ShopEntity> _matcherPurchaseRequested;
    static Entitas.IMatcher<ShopEntity> _matcherPurchaseResult;
    static Entitas.IMatcher<ShopEntity> _matcherPurchaseResultListener;
    static Entitas.IMatcher<ShopEntity> _matcherRibbon;
    static Entitas.IMatcher<ShopEntity> _matcherSelected;
    static Entitas.IMatcher<ShopEntity> _matcherShopActiveInScrollListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopActiveInScrollRemovedListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopAdsResultListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopAnySelectedListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopAnySelectedRemovedListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopAnyUiHandlerListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopCarData;
    static Entitas.IMatcher<ShopEntity> _matcherShopCarDataListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopCardData;
    static Entitas.IMatcher<ShopEntity> _matcherShopCardDataListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopItemData;
    static Entitas.IMatcher<ShopEntity> _matcherShopItemId;
    static Entitas.IMatcher<ShopEntity> _matcherShopPrice;
    static Entitas.IMatcher<ShopEntity> _matcherShopPriceListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopTimeRemainingListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopTimeRemainingRemovedListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopTimeValidationRequestedRemovedListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopTimeValidationStatusListener;
    static Entitas.IMatcher<ShopEntity> _matcherShopUiHandlerListener;
    static Entitas.IMatcher<ShopEntity> _matcherTimeRemaining;
    static Entitas.IMatcher<ShopEntity> _matcherTimeValidationRequested;
    static Entitas.IMatcher<ShopEntity> _matcherTimeValidationStatus;
    static Entitas.IMatcher<ShopEntity> _matcherUiHandler;
    static Entitas.IMatcher<ShopEntity> _matcherView;

    public static Entitas.IMatcher<ShopEntity> ActiveInScroll {
        get {
            // Null only before the first read; after that the check skips construction, so a
            // second read returns the very object the first read stored.
            if (_matcherActiveInScroll == null) {
                // AllOf with one index matches exactly the entities that have that component; the
                // cast to the concrete Matcher type is needed because componentNames is not
                // reachable through the interface AllOf returns.
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ActiveInScroll);
                // Gives the matcher the lookup's name table so its text form can show component
                // names instead of bare indices; the table is indexed by component index, so it
                // must stay in step with ShopComponentsLookup.
                matcher.componentNames = ShopComponentsLookup.componentNames;
                // Stored only after the names are set, so later reads get the fully prepared
                // matcher.
                _matcherActiveInScroll = matcher;
            }

            return _matcherActiveInScroll;
        }
    }

    /// <summary>
    /// Same lazy steps as ActiveInScroll, keyed on the AdsRequested index; an entity leaves any
    /// group built from this matcher once that component is removed.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> AdsRequested {
        get {
            if (_matcherAdsRequested == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.AdsRequested);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherAdsRequested = matcher;
            }

            return _matcherAdsRequested;
        }
    }

    /// <summary>
    /// Matches on AdsResult alone and does not require AdsRequested, so an entity carrying only the
    /// result still matches; combine through AllOf(matchers) below when both are needed.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> AdsResult {
        get {
            if (_matcherAdsResult == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.AdsResult);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherAdsResult = matcher;
            }

            return _matcherAdsResult;
        }
    }

    /// <summary>
    /// Selects entities holding the AnyBankCellListener component; the test is presence only, so
    /// the listener data inside plays no part in matching.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> AnyBankCellListener {
        get {
            if (_matcherAnyBankCellListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.AnyBankCellListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherAnyBankCellListener = matcher;
            }

            return _matcherAnyBankCellListener;
        }
    }

    /// <summary>
    /// With a single index this matches the same entities as AnyOf with that one index, since
    /// requiring one component and accepting one component coincide.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> AnyRibbonListener {
        get {
            if (_matcherAnyRibbonListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.AnyRibbonListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherAnyRibbonListener = matcher;
            }

            return _matcherAnyRibbonListener;
        }
    }

    /// <summary>
    /// Matches the listener component only, not ShopItemData itself; entities needing both must use
    /// a combined matcher such as AllOf(AnyShopItemDataListener, ShopItemData).
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> AnyShopItemDataListener {
        get {
            if (_matcherAnyShopItemDataListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.AnyShopItemDataListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherAnyShopItemDataListener = matcher;
            }

            return _matcherAnyShopItemDataListener;
        }
    }

    /// <summary>
    /// Matches entities with Asset whether or not they have AssetLoaded; to find ones with Asset
    /// but without AssetLoaded, chain NoneOf on an AllOf result from the methods at the end.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.Asset);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    /// <summary>
    /// Its index comes from ShopComponentsLookup.AssetLoaded, distinct from Asset's, so the two
    /// matchers select separate groups.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.AssetLoaded);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    /// <summary>
    /// Matches entities that have BankCell; AnyBankCellListener above is a different component with
    /// its own index and cache slot.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> BankCell {
        get {
            if (_matcherBankCell == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.BankCell);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherBankCell = matcher;
            }

            return _matcherBankCell;
        }
    }

    /// <summary>
    /// Matches on the Destroyed component only; it says nothing about entities already removed
    /// through Destroy, which is what ShopContext's flag setters call directly.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.Destroyed);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Read by ShopContext.freeCardEntity on every access to isFreeCard, so both that getter and
    /// setter hit this cache; the group built from it is expected to hold at most one entity.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> FreeCard {
        get {
            if (_matcherFreeCard == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.FreeCard);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherFreeCard = matcher;
            }

            return _matcherFreeCard;
        }
    }

    /// <summary>
    /// Used by ShopContext.freeChestEntity; setting isFreeChest true creates an entity this matcher
    /// then finds, and setting it false destroys that entity so the group empties.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> FreeChest {
        get {
            if (_matcherFreeChest == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.FreeChest);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherFreeChest = matcher;
            }

            return _matcherFreeChest;
        }
    }

    /// <summary>
    /// Feeds ShopContext.freeCoinsEntity. Example: with no FreeCoins entity, isFreeCoins reads
    /// false; after isFreeCoins = true the group from this matcher holds one entity and it reads
    /// true.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> FreeCoins {
        get {
            if (_matcherFreeCoins == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.FreeCoins);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherFreeCoins = matcher;
            }

            return _matcherFreeCoins;
        }
    }

    /// <summary>
    /// Backs ShopContext.freeGemsEntity; two entities with FreeGems would make that single-entity
    /// lookup throw, which the context setter avoids by creating only when none exists.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> FreeGems {
        get {
            if (_matcherFreeGems == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.FreeGems);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherFreeGems = matcher;
            }

            return _matcherFreeGems;
        }
    }

    /// <summary>
    /// Unlike the four Free* matchers above, ShopContext has no single-entity accessor for this
    /// one, and nothing here limits how many FreeItemGet entities it matches.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> FreeItemGet {
        get {
            if (_matcherFreeItemGet == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.FreeItemGet);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherFreeItemGet = matcher;
            }

            return _matcherFreeItemGet;
        }
    }

    /// <summary>
    /// Single-component matcher for GameNotificationUpdate; groups from it may hold many entities,
    /// since nothing here caps the count.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> GameNotificationUpdate {
        get {
            if (_matcherGameNotificationUpdate == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.GameNotificationUpdate);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherGameNotificationUpdate = matcher;
            }

            return _matcherGameNotificationUpdate;
        }
    }

    /// <summary>
    /// Matches PoolView, which has an index apart from View at the end, so an entity with only View
    /// is not matched here.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.PoolView);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    /// <summary>
    /// Matches entities carrying PurchaseInfo; pair it with PurchaseRequested through
    /// AllOf(matchers) when both components must be present.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> PurchaseInfo {
        get {
            if (_matcherPurchaseInfo == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.PurchaseInfo);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherPurchaseInfo = matcher;
            }

            return _matcherPurchaseInfo;
        }
    }

    /// <summary>
    /// Selects entities with PurchaseRequested whether or not they already have PurchaseResult;
    /// excluding those needs NoneOf on a combined matcher.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> PurchaseRequested {
        get {
            if (_matcherPurchaseRequested == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.PurchaseRequested);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherPurchaseRequested = matcher;
            }

            return _matcherPurchaseRequested;
        }
    }

    /// <summary>
    /// Matches PurchaseResult by its own lookup index; the matcher's text form reads the name from
    /// componentNames at that index.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> PurchaseResult {
        get {
            if (_matcherPurchaseResult == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.PurchaseResult);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherPurchaseResult = matcher;
            }

            return _matcherPurchaseResult;
        }
    }

    /// <summary>
    /// Matches the listener component, separate from PurchaseResult itself, so an entity can be
    /// matched here without having a result.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> PurchaseResultListener {
        get {
            if (_matcherPurchaseResultListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.PurchaseResultListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherPurchaseResultListener = matcher;
            }

            return _matcherPurchaseResultListener;
        }
    }

    /// <summary>
    /// Matches Ribbon; AnyRibbonListener above is a separate component and is not implied by this
    /// one.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> Ribbon {
        get {
            if (_matcherRibbon == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.Ribbon);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherRibbon = matcher;
            }

            return _matcherRibbon;
        }
    }

    /// <summary>
    /// Read by ShopContext.selectedEntity; since isSelected = true creates a new entity, the flag
    /// set through the context lands on a fresh entity, not on an existing one.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> Selected {
        get {
            if (_matcherSelected == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.Selected);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherSelected = matcher;
            }

            return _matcherSelected;
        }
    }

    /// <summary>
    /// Matches the ShopActiveInScrollListener component; the removed-listener variant below is a
    /// different component.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopActiveInScrollListener {
        get {
            if (_matcherShopActiveInScrollListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopActiveInScrollListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopActiveInScrollListener = matcher;
            }

            return _matcherShopActiveInScrollListener;
        }
    }

    /// <summary>
    /// Separate component from ShopActiveInScrollListener, so an entity may carry one, the other or
    /// both, and each matcher tests only its own.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopActiveInScrollRemovedListener {
        get {
            if (_matcherShopActiveInScrollRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopActiveInScrollRemovedListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopActiveInScrollRemovedListener = matcher;
            }

            return _matcherShopActiveInScrollRemovedListener;
        }
    }

    /// <summary>
    /// Matches the ShopAdsResultListener component; apart from the shared name table it has nothing
    /// in common with AdsResult's matcher.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopAdsResultListener {
        get {
            if (_matcherShopAdsResultListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopAdsResultListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopAdsResultListener = matcher;
            }

            return _matcherShopAdsResultListener;
        }
    }

    /// <summary>
    /// Matches entities holding ShopAnySelectedListener; unlike Selected, nothing in ShopContext
    /// limits how many entities match.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopAnySelectedListener {
        get {
            if (_matcherShopAnySelectedListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopAnySelectedListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopAnySelectedListener = matcher;
            }

            return _matcherShopAnySelectedListener;
        }
    }

    /// <summary>
    /// Lazy cache for the removed-listener component: the null check runs on each read, and only
    /// the first read allocates.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopAnySelectedRemovedListener {
        get {
            if (_matcherShopAnySelectedRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopAnySelectedRemovedListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopAnySelectedRemovedListener = matcher;
            }

            return _matcherShopAnySelectedRemovedListener;
        }
    }

    /// <summary>
    /// Matches ShopAnyUiHandlerListener; UiHandler and ShopUiHandlerListener further down are other
    /// indices with their own matchers.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopAnyUiHandlerListener {
        get {
            if (_matcherShopAnyUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopAnyUiHandlerListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopAnyUiHandlerListener = matcher;
            }

            return _matcherShopAnyUiHandlerListener;
        }
    }

    /// <summary>
    /// Keyed on ShopComponentsLookup.ShopCarData, which is distinct from ShopCardData just below;
    /// swapping the two would silently select different entities.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopCarData {
        get {
            if (_matcherShopCarData == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopCarData);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopCarData = matcher;
            }

            return _matcherShopCarData;
        }
    }

    /// <summary>
    /// Matches the listener for ShopCarData, not ShopCardDataListener; each reads its own lookup
    /// index.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopCarDataListener {
        get {
            if (_matcherShopCarDataListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopCarDataListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopCarDataListener = matcher;
            }

            return _matcherShopCarDataListener;
        }
    }

    /// <summary>
    /// Matches ShopCardData entities; its name differs from ShopCarData above by one letter, and
    /// the two use different indices.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopCardData {
        get {
            if (_matcherShopCardData == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopCardData);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopCardData = matcher;
            }

            return _matcherShopCardData;
        }
    }

    /// <summary>
    /// Single-index matcher for ShopCardDataListener, built once and then shared by every caller.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopCardDataListener {
        get {
            if (_matcherShopCardDataListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopCardDataListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopCardDataListener = matcher;
            }

            return _matcherShopCardDataListener;
        }
    }

    /// <summary>
    /// Matches entities carrying ShopItemData; AnyShopItemDataListener above tests a different
    /// component.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopItemData {
        get {
            if (_matcherShopItemData == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopItemData);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopItemData = matcher;
            }

            return _matcherShopItemData;
        }
    }

    /// <summary>
    /// Matches ShopItemId alone. Example: AllOf(ShopItemId, ShopPrice) from the methods below
    /// requires both components, while this matcher also accepts an entity that has only the id.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopItemId {
        get {
            if (_matcherShopItemId == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopItemId);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopItemId = matcher;
            }

            return _matcherShopItemId;
        }
    }

    /// <summary>
    /// Matches ShopPrice; an entity with a price but no ShopPriceListener matches here and not in
    /// the listener matcher below.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopPrice {
        get {
            if (_matcherShopPrice == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopPrice);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopPrice = matcher;
            }

            return _matcherShopPrice;
        }
    }

    /// <summary>
    /// Matches the ShopPriceListener component by its own index, independent of whether ShopPrice
    /// is present.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopPriceListener {
        get {
            if (_matcherShopPriceListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopPriceListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopPriceListener = matcher;
            }

            return _matcherShopPriceListener;
        }
    }

    /// <summary>
    /// Matches the ShopTimeRemainingListener component; TimeRemaining itself is matched further
    /// down.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopTimeRemainingListener {
        get {
            if (_matcherShopTimeRemainingListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopTimeRemainingListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopTimeRemainingListener = matcher;
            }

            return _matcherShopTimeRemainingListener;
        }
    }

    /// <summary>
    /// Removed-listener counterpart with its own index; an entity need not carry both listener
    /// kinds to match either.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopTimeRemainingRemovedListener {
        get {
            if (_matcherShopTimeRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopTimeRemainingRemovedListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopTimeRemainingRemovedListener = matcher;
            }

            return _matcherShopTimeRemainingRemovedListener;
        }
    }

    /// <summary>
    /// Matches this removed-listener component only; it does not require TimeValidationRequested on
    /// the same entity.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopTimeValidationRequestedRemovedListener {
        get {
            if (_matcherShopTimeValidationRequestedRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopTimeValidationRequestedRemovedListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopTimeValidationRequestedRemovedListener = matcher;
            }

            return _matcherShopTimeValidationRequestedRemovedListener;
        }
    }

    /// <summary>
    /// Matches ShopTimeValidationStatusListener; combine it with TimeValidationStatus via
    /// AllOf(matchers) to get entities holding both the status and its listener.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopTimeValidationStatusListener {
        get {
            if (_matcherShopTimeValidationStatusListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopTimeValidationStatusListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopTimeValidationStatusListener = matcher;
            }

            return _matcherShopTimeValidationStatusListener;
        }
    }

    /// <summary>
    /// Matches ShopUiHandlerListener, separate from ShopAnyUiHandlerListener above.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> ShopUiHandlerListener {
        get {
            if (_matcherShopUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.ShopUiHandlerListener);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherShopUiHandlerListener = matcher;
            }

            return _matcherShopUiHandlerListener;
        }
    }

    /// <summary>
    /// Matches entities that hold TimeRemaining whatever the value inside; matching looks only at
    /// which components are present.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> TimeRemaining {
        get {
            if (_matcherTimeRemaining == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.TimeRemaining);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherTimeRemaining = matcher;
            }

            return _matcherTimeRemaining;
        }
    }

    /// <summary>
    /// Matches TimeValidationRequested; removing this component takes the entity out of groups
    /// built from this matcher.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> TimeValidationRequested {
        get {
            if (_matcherTimeValidationRequested == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.TimeValidationRequested);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherTimeValidationRequested = matcher;
            }

            return _matcherTimeValidationRequested;
        }
    }

    /// <summary>
    /// Matches TimeValidationStatus by its lookup index, cached in its own static field.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> TimeValidationStatus {
        get {
            if (_matcherTimeValidationStatus == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.TimeValidationStatus);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherTimeValidationStatus = matcher;
            }

            return _matcherTimeValidationStatus;
        }
    }

    /// <summary>
    /// Matches UiHandler; the listener matchers above test other components and are not implied by
    /// it.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> UiHandler {
        get {
            if (_matcherUiHandler == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.UiHandler);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherUiHandler = matcher;
            }

            return _matcherUiHandler;
        }
    }

    /// <summary>
    /// Matches View, distinct from PoolView, so an entity with only PoolView is left out.
    /// </summary>
    public static Entitas.IMatcher<ShopEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<ShopEntity>)Entitas.Matcher<ShopEntity>.AllOf(ShopComponentsLookup.View);
                matcher.componentNames = ShopComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Passes raw component indices straight to Entitas with no caching and no name table, so each
    /// call builds a new matcher. Example: AllOf(ShopComponentsLookup.ShopItemId,
    /// ShopComponentsLookup.ShopPrice) requires both components.
    /// </summary>
    public static Entitas.IAllOfMatcher<ShopEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<ShopEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges the given matchers' indices into one matcher that requires all of them; each property
    /// above holds a single index, so they can be passed here, as in AllOf(PurchaseRequested,
    /// PurchaseInfo).
    /// </summary>
    public static Entitas.IAllOfMatcher<ShopEntity> AllOf(params Entitas.IMatcher<ShopEntity>[] matchers) {
        return Entitas.Matcher<ShopEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Builds a matcher that an entity satisfies by having at least one of the given indices; like
    /// the AllOf overloads, it returns a fresh, uncached matcher on every call.
    /// </summary>
    public static Entitas.IAnyOfMatcher<ShopEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<ShopEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Any-of form over the properties above. Example: AnyOf(FreeCoins, FreeGems) matches an entity
    /// holding FreeCoins, FreeGems or both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<ShopEntity> AnyOf(params Entitas.IMatcher<ShopEntity>[] matchers) {
        return Entitas.Matcher<ShopEntity>.AnyOf(matchers);
    }
}
