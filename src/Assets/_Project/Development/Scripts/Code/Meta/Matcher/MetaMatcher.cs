/// <summary>
/// Supplies Entitas matchers over MetaEntity: one static property per component index named in
/// MetaComponentsLookup, plus four factory methods that build all-of and any-of matchers from
/// several indices or matchers. Each property builds its single-index AllOf matcher lazily on first
/// read. It attaches the lookup's component name table so the matcher can report names instead of
/// bare numbers, stores the matcher in its own static field, and returns that same instance on
/// every later read. The static fields are the only state. A null field means the matcher is not
/// built yet. No call order is needed, so any property or method may be used first.
/// </summary>
public sealed class MetaMatcher {

    /// <summary>
    /// Cache for the Active property. It stays null until the Active getter first runs and then
    /// holds the built matcher. These fields carry no access modifier, so they are private and only
    /// this class can assign them. Each field is written only by the getter with the same suffix,
    /// so once set it is never cleared. Every other _matcher field below plays the same role for
    /// its own property.
    /// </summary>
    static Entitas.IMatcher<MetaEntity> _matcherActive;
    static Entitas.IMatcher<MetaEntity> _matcherActualInteger;
    static Entitas.IMatcher<MetaEntity> _matcherAdsRequested;
    static Entitas.IMatcher<MetaEntity> _matcherAdsResult;
    static Entitas.IMatcher<MetaEntity> _matcherAnyChestStateListener;
    static Entitas.IMatcher<MetaEntity> _matcherAnyCoinsListener;
    static Entitas.IMatcher<MetaEntity> _matcherAnyGearsListener;
    static Entitas.IMatcher<MetaEntity> _matcherAnyGemsListener;
    static Entitas.IMatcher<MetaEntity> _matcherAnyMusicListener;
    static Entitas.IMatcher<MetaEntity> _matcherAnyNotificationListener;
    static Entitas.IMatcher<MetaEntity> _matcherAnySoundsListener;
    static Entitas.IMatcher<MetaEntity> _matcherAnyStartOpenChestListener;
    static Entitas.IMatcher<MetaEntity> _matcherAnyVibrationListener;
    static Entitas.IMatcher<MetaEntity> _matcherAsset;
    static Entitas.IMatcher<MetaEntity> _matcherAssetLoaded;
    static Entitas.IMatcher<MetaEntity> _matcherChestBoostPopupForced;
    static Entitas.IMatcher<MetaEntity> _matcherChestHangarState;
    /// <summary>
    /// Kept apart from _matcherChestHangarState. Each caches a matcher over a different component
    /// index, so reading one property never fills the other field.
    /// </summary>
    static Entitas.IMatcher<MetaEntity> _matcherChestHangarStateListener;
    static Entitas.IMatcher<MetaEntity> _matcherChestsGiveInfo;
    static Entitas.IMatcher<MetaEntity> _matcherChestState;
    static Entitas.IMatcher<MetaEntity> _matcherCoins;
    static Entitas.IMatcher<MetaEntity> _matcherCurrencyAnalyticsEarn;
    static Entitas.IMatcher<MetaEntity> _matcherCurrencyAnalyticsSpend;
    static Entitas.IMatcher<MetaEntity> _matcherDestroyed;
    static Entitas.IMatcher<MetaEntity> _matcherGears;
    static Entitas.IMatcher<MetaEntity> _matcherGems;
    static Entitas.IMatcher<MetaEntity> _matcherInteger;
    static Entitas.IMatcher<MetaEntity> _matcherIntegerDynamicChangeValue;
    static Entitas.IMatcher<MetaEntity> _matcherInternetAvailable;
    static Entitas.IMatcher<MetaEntity> _matcherLeague;
    static Entitas.IMatcher<MetaEntity> _matcherMetaActiveListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaActiveRemovedListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaAdsResultListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaAnyActualIntegerListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaAnyIntegerListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaAnyUiHandlerListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaIntegerListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaNewListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaNewRemovedListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaParentListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaSiblingIndexListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaTimeRemainingListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaTimeRemainingRemovedListener;
    /// <summary>
    /// Paired with _matcherTimeValidationRequested only by name. The two fields cache matchers over
    /// different indices and are filled independently.
    /// </summary>
    static Entitas.IMatcher<MetaEntity> _matcherMetaTimeValidationRequestedRemovedListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaTimeValidationStatusListener;
    static Entitas.IMatcher<MetaEntity> _matcherMetaUiHandlerListener;
    static Entitas.IMatcher<MetaEntity> _matcherMusic;
    static Entitas.IMatcher<MetaEntity> _matcherNew;
    static Entitas.IMatcher<MetaEntity> _matcherNotification;
    static Entitas.IMatcher<MetaEntity> _matcherOpeningChest;
    static Entitas.IMatcher<MetaEntity> _matcherParent;
    static Entitas.IMatcher<MetaEntity> _matcherPoolView;
    static Entitas.IMatcher<MetaEntity> _matcherRank;
    static Entitas.IMatcher<MetaEntity> _matcherReplaced;
    static Entitas.IMatcher<MetaEntity> _matcherResultScreenChest;
    static Entitas.IMatcher<MetaEntity> _matcherSettingsType;
    static Entitas.IMatcher<MetaEntity> _matcherSiblingIndex;
    static Entitas.IMatcher<MetaEntity> _matcherSounds;
    static Entitas.IMatcher<MetaEntity> _matcherStartOpenChest;
    static Entitas.IMatcher<MetaEntity> _matcherTimeRemaining;
    static Entitas.IMatcher<MetaEntity> _matcherTimeValidationRequested;
    static Entitas.IMatcher<MetaEntity> _matcherTimeValidationStatus;
    static Entitas.IMatcher<MetaEntity> _matcherUiHandler;
    static Entitas.IMatcher<MetaEntity> _matcherVibration;
    static Entitas.IMatcher<MetaEntity> _matcherView;

    /// <summary>
    /// On the first read, _matcherActive is null, so the getter builds
    /// AllOf(MetaComponentsLookup.Active), sets its names and stores it. On the second read, the
    /// null check fails and the stored instance is returned with nothing new allocated. Callers
    /// that compare by reference therefore see the same object every time.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> Active { get { if (_matcherActive == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Active); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherActive = matcher; } return _matcherActive; } }

    /// <summary>
    /// Matches only on the ActualInteger index. An entity that carries Integer or
    /// IntegerDynamicChangeValue but not ActualInteger is not accepted by this matcher.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> ActualInteger { get { if (_matcherActualInteger == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ActualInteger); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherActualInteger = matcher; } return _matcherActualInteger; } }

    /// <summary>
    /// AllOf returns the interface type IAllOfMatcher, which does not expose a settable
    /// componentNames. The result is therefore cast to the concrete Matcher&lt;MetaEntity&gt;
    /// before the names are assigned. The cast depends on Entitas returning that concrete class
    /// from AllOf.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> AdsRequested { get { if (_matcherAdsRequested == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AdsRequested); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAdsRequested = matcher; } return _matcherAdsRequested; } }

    /// <summary>
    /// AdsResult and MetaAdsResultListener are separate indices. A group built from this matcher
    /// holds entities carrying AdsResult whether or not they also carry the listener component.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> AdsResult { get { if (_matcherAdsResult == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AdsResult); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAdsResult = matcher; } return _matcherAdsResult; } }

    /// <summary>
    /// The "Any" at the start of this name belongs to the component's name and is not a matching
    /// mode. The matcher is still an AllOf over a single index. With only one index, all-of and
    /// any-of accept exactly the same entities.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> AnyChestStateListener { get { if (_matcherAnyChestStateListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AnyChestStateListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAnyChestStateListener = matcher; } return _matcherAnyChestStateListener; } }

    /// <summary>
    /// Takes part in combinations through the methods at the end of the class. For example,
    /// MetaMatcher.AllOf(MetaMatcher.Coins, MetaMatcher.AnyCoinsListener) accepts an entity only
    /// when both components are present on it.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> AnyCoinsListener { get { if (_matcherAnyCoinsListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AnyCoinsListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAnyCoinsListener = matcher; } return _matcherAnyCoinsListener; } }

    public static Entitas.IMatcher<MetaEntity> AnyGearsListener { get { if (_matcherAnyGearsListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AnyGearsListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAnyGearsListener = matcher; } return _matcherAnyGearsListener; } }

    /// <summary>
    /// componentNames receives a reference to the lookup's array, not a copy, because arrays are
    /// reference types. Every matcher built by these getters shares that one array. The name shown
    /// for AnyGemsListener is the entry at index MetaComponentsLookup.AnyGemsListener.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> AnyGemsListener { get { if (_matcherAnyGemsListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AnyGemsListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAnyGemsListener = matcher; } return _matcherAnyGemsListener; } }

    public static Entitas.IMatcher<MetaEntity> AnyMusicListener { get { if (_matcherAnyMusicListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AnyMusicListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAnyMusicListener = matcher; } return _matcherAnyMusicListener; } }

    public static Entitas.IMatcher<MetaEntity> AnyNotificationListener { get { if (_matcherAnyNotificationListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AnyNotificationListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAnyNotificationListener = matcher; } return _matcherAnyNotificationListener; } }

    public static Entitas.IMatcher<MetaEntity> AnySoundsListener { get { if (_matcherAnySoundsListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AnySoundsListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAnySoundsListener = matcher; } return _matcherAnySoundsListener; } }

    public static Entitas.IMatcher<MetaEntity> AnyStartOpenChestListener { get { if (_matcherAnyStartOpenChestListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AnyStartOpenChestListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAnyStartOpenChestListener = matcher; } return _matcherAnyStartOpenChestListener; } }

    public static Entitas.IMatcher<MetaEntity> AnyVibrationListener { get { if (_matcherAnyVibrationListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AnyVibrationListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAnyVibrationListener = matcher; } return _matcherAnyVibrationListener; } }

    /// <summary>
    /// Asset and AssetLoaded are separate indices. A group over Asset alone keeps an entity whether
    /// or not AssetLoaded has been added yet.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> Asset { get { if (_matcherAsset == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Asset); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAsset = matcher; } return _matcherAsset; } }

    public static Entitas.IMatcher<MetaEntity> AssetLoaded { get { if (_matcherAssetLoaded == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.AssetLoaded); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherAssetLoaded = matcher; } return _matcherAssetLoaded; } }

    /// <summary>
    /// To add a matcher for a new component, add a new field, then a new getter that reads, writes
    /// and returns that same field and passes the matching MetaComponentsLookup index. All three
    /// names must agree.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> ChestBoostPopupForced { get { if (_matcherChestBoostPopupForced == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ChestBoostPopupForced); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherChestBoostPopupForced = matcher; } return _matcherChestBoostPopupForced; } }

    public static Entitas.IMatcher<MetaEntity> ChestHangarState { get { if (_matcherChestHangarState == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ChestHangarState); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherChestHangarState = matcher; } return _matcherChestHangarState; } }

    /// <summary>
    /// If a getter wrote another property's field, the two properties would share one cache.
    /// Whichever was read first would decide the matcher both return. For example, if
    /// ChestHangarState were read first, ChestHangarStateListener would return a matcher over
    /// ChestHangarState.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> ChestHangarStateListener { get { if (_matcherChestHangarStateListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ChestHangarStateListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherChestHangarStateListener = matcher; } return _matcherChestHangarStateListener; } }

    public static Entitas.IMatcher<MetaEntity> ChestsGiveInfo { get { if (_matcherChestsGiveInfo == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ChestsGiveInfo); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherChestsGiveInfo = matcher; } return _matcherChestsGiveInfo; } }

    /// <summary>
    /// Matches on the ChestState index alone. Entities that carry only AnyChestStateListener are
    /// not included, because that listener has its own index and its own property.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> ChestState { get { if (_matcherChestState == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ChestState); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherChestState = matcher; } return _matcherChestState; } }

    /// <summary>
    /// This matcher tests only for the presence of Coins. It does not look at Destroyed or any
    /// other component, so flagged entities still match unless the caller combines matchers.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> Coins { get { if (_matcherCoins == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Coins); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherCoins = matcher; } return _matcherCoins; } }

    public static Entitas.IMatcher<MetaEntity> CurrencyAnalyticsEarn { get { if (_matcherCurrencyAnalyticsEarn == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.CurrencyAnalyticsEarn); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherCurrencyAnalyticsEarn = matcher; } return _matcherCurrencyAnalyticsEarn; } }

    public static Entitas.IMatcher<MetaEntity> CurrencyAnalyticsSpend { get { if (_matcherCurrencyAnalyticsSpend == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.CurrencyAnalyticsSpend); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherCurrencyAnalyticsSpend = matcher; } return _matcherCurrencyAnalyticsSpend; } }

    /// <summary>
    /// Only reports whether the Destroyed index is present. Nothing in this class filters destroyed
    /// entities out of the other matchers.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> Destroyed { get { if (_matcherDestroyed == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Destroyed); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherDestroyed = matcher; } return _matcherDestroyed; } }

    public static Entitas.IMatcher<MetaEntity> Gears { get { if (_matcherGears == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Gears); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherGears = matcher; } return _matcherGears; } }

    public static Entitas.IMatcher<MetaEntity> Gems { get { if (_matcherGems == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Gems); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherGems = matcher; } return _matcherGems; } }

    /// <summary>
    /// Integer is its own index, apart from ActualInteger, IntegerDynamicChangeValue,
    /// MetaIntegerListener and MetaAnyIntegerListener. Each of those has its own cached matcher,
    /// and no two of them share a field.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> Integer { get { if (_matcherInteger == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Integer); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherInteger = matcher; } return _matcherInteger; } }

    public static Entitas.IMatcher<MetaEntity> IntegerDynamicChangeValue { get { if (_matcherIntegerDynamicChangeValue == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.IntegerDynamicChangeValue); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherIntegerDynamicChangeValue = matcher; } return _matcherIntegerDynamicChangeValue; } }

    /// <summary>
    /// Like the other getters, this does no work after the first read. Repeated access from update
    /// loops costs only a null check and a field load.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> InternetAvailable { get { if (_matcherInternetAvailable == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.InternetAvailable); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherInternetAvailable = matcher; } return _matcherInternetAvailable; } }

    public static Entitas.IMatcher<MetaEntity> League { get { if (_matcherLeague == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.League); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherLeague = matcher; } return _matcherLeague; } }

    /// <summary>
    /// MetaActiveListener and MetaActiveRemovedListener are different indices. To find entities
    /// that have either one, use AnyOf(MetaMatcher.MetaActiveListener,
    /// MetaMatcher.MetaActiveRemovedListener). To require both, use AllOf with the same two
    /// arguments.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> MetaActiveListener { get { if (_matcherMetaActiveListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaActiveListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaActiveListener = matcher; } return _matcherMetaActiveListener; } }

    public static Entitas.IMatcher<MetaEntity> MetaActiveRemovedListener { get { if (_matcherMetaActiveRemovedListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaActiveRemovedListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaActiveRemovedListener = matcher; } return _matcherMetaActiveRemovedListener; } }

    public static Entitas.IMatcher<MetaEntity> MetaAdsResultListener { get { if (_matcherMetaAdsResultListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaAdsResultListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaAdsResultListener = matcher; } return _matcherMetaAdsResultListener; } }

    public static Entitas.IMatcher<MetaEntity> MetaAnyActualIntegerListener { get { if (_matcherMetaAnyActualIntegerListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaAnyActualIntegerListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaAnyActualIntegerListener = matcher; } return _matcherMetaAnyActualIntegerListener; } }

    /// <summary>
    /// Separate from MetaIntegerListener. An entity registered through one of these listener
    /// components is not matched by the other's matcher.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> MetaAnyIntegerListener { get { if (_matcherMetaAnyIntegerListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaAnyIntegerListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaAnyIntegerListener = matcher; } return _matcherMetaAnyIntegerListener; } }

    public static Entitas.IMatcher<MetaEntity> MetaAnyUiHandlerListener { get { if (_matcherMetaAnyUiHandlerListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaAnyUiHandlerListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaAnyUiHandlerListener = matcher; } return _matcherMetaAnyUiHandlerListener; } }

    public static Entitas.IMatcher<MetaEntity> MetaIntegerListener { get { if (_matcherMetaIntegerListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaIntegerListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaIntegerListener = matcher; } return _matcherMetaIntegerListener; } }

    public static Entitas.IMatcher<MetaEntity> MetaNewListener { get { if (_matcherMetaNewListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaNewListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaNewListener = matcher; } return _matcherMetaNewListener; } }

    /// <summary>
    /// Paired by name with MetaNewListener and New. This matcher accepts only entities carrying the
    /// MetaNewRemovedListener index.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> MetaNewRemovedListener { get { if (_matcherMetaNewRemovedListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaNewRemovedListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaNewRemovedListener = matcher; } return _matcherMetaNewRemovedListener; } }

    public static Entitas.IMatcher<MetaEntity> MetaParentListener { get { if (_matcherMetaParentListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaParentListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaParentListener = matcher; } return _matcherMetaParentListener; } }

    public static Entitas.IMatcher<MetaEntity> MetaSiblingIndexListener { get { if (_matcherMetaSiblingIndexListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaSiblingIndexListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaSiblingIndexListener = matcher; } return _matcherMetaSiblingIndexListener; } }

    /// <summary>
    /// Matches the MetaTimeRemainingListener index, not TimeRemaining. A group over this matcher
    /// therefore contains the listening entities, not the ones whose TimeRemaining changes.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> MetaTimeRemainingListener { get { if (_matcherMetaTimeRemainingListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaTimeRemainingListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaTimeRemainingListener = matcher; } return _matcherMetaTimeRemainingListener; } }

    public static Entitas.IMatcher<MetaEntity> MetaTimeRemainingRemovedListener { get { if (_matcherMetaTimeRemainingRemovedListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaTimeRemainingRemovedListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaTimeRemainingRemovedListener = matcher; } return _matcherMetaTimeRemainingRemovedListener; } }

    /// <summary>
    /// Unrelated by index to TimeValidationRequested. Having that component does not make an entity
    /// match here.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> MetaTimeValidationRequestedRemovedListener { get { if (_matcherMetaTimeValidationRequestedRemovedListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaTimeValidationRequestedRemovedListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaTimeValidationRequestedRemovedListener = matcher; } return _matcherMetaTimeValidationRequestedRemovedListener; } }

    public static Entitas.IMatcher<MetaEntity> MetaTimeValidationStatusListener { get { if (_matcherMetaTimeValidationStatusListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaTimeValidationStatusListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaTimeValidationStatusListener = matcher; } return _matcherMetaTimeValidationStatusListener; } }

    public static Entitas.IMatcher<MetaEntity> MetaUiHandlerListener { get { if (_matcherMetaUiHandlerListener == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.MetaUiHandlerListener); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMetaUiHandlerListener = matcher; } return _matcherMetaUiHandlerListener; } }

    public static Entitas.IMatcher<MetaEntity> Music { get { if (_matcherMusic == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Music); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherMusic = matcher; } return _matcherMusic; } }

    /// <summary>
    /// "New" is a valid property name because C# keywords are case-sensitive and only lowercase
    /// "new" is reserved. Callers write MetaMatcher.New with no escaping.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> New { get { if (_matcherNew == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.New); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherNew = matcher; } return _matcherNew; } }

    public static Entitas.IMatcher<MetaEntity> Notification { get { if (_matcherNotification == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Notification); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherNotification = matcher; } return _matcherNotification; } }

    public static Entitas.IMatcher<MetaEntity> OpeningChest { get { if (_matcherOpeningChest == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.OpeningChest); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherOpeningChest = matcher; } return _matcherOpeningChest; } }

    public static Entitas.IMatcher<MetaEntity> Parent { get { if (_matcherParent == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Parent); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherParent = matcher; } return _matcherParent; } }

    /// <summary>
    /// PoolView and View are separate indices. An entity carrying View is not matched here unless
    /// it also carries PoolView.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> PoolView { get { if (_matcherPoolView == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.PoolView); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherPoolView = matcher; } return _matcherPoolView; } }

    public static Entitas.IMatcher<MetaEntity> Rank { get { if (_matcherRank == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Rank); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherRank = matcher; } return _matcherRank; } }

    /// <summary>
    /// Tests only for the Replaced index. It does not track whether any other component on the
    /// entity was replaced.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> Replaced { get { if (_matcherReplaced == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Replaced); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherReplaced = matcher; } return _matcherReplaced; } }

    public static Entitas.IMatcher<MetaEntity> ResultScreenChest { get { if (_matcherResultScreenChest == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ResultScreenChest); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherResultScreenChest = matcher; } return _matcherResultScreenChest; } }

    public static Entitas.IMatcher<MetaEntity> SettingsType { get { if (_matcherSettingsType == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.SettingsType); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherSettingsType = matcher; } return _matcherSettingsType; } }

    /// <summary>
    /// Matches on the SiblingIndex index, while MetaSiblingIndexListener has its own matcher. To
    /// react to both, the two must be combined explicitly.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> SiblingIndex { get { if (_matcherSiblingIndex == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.SiblingIndex); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherSiblingIndex = matcher; } return _matcherSiblingIndex; } }

    public static Entitas.IMatcher<MetaEntity> Sounds { get { if (_matcherSounds == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Sounds); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherSounds = matcher; } return _matcherSounds; } }

    public static Entitas.IMatcher<MetaEntity> StartOpenChest { get { if (_matcherStartOpenChest == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.StartOpenChest); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherStartOpenChest = matcher; } return _matcherStartOpenChest; } }

    /// <summary>
    /// Counterpart of MetaTimeRemainingListener and MetaTimeRemainingRemovedListener. This matcher
    /// accepts only entities carrying TimeRemaining itself.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> TimeRemaining { get { if (_matcherTimeRemaining == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.TimeRemaining); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherTimeRemaining = matcher; } return _matcherTimeRemaining; } }

    public static Entitas.IMatcher<MetaEntity> TimeValidationRequested { get { if (_matcherTimeValidationRequested == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.TimeValidationRequested); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherTimeValidationRequested = matcher; } return _matcherTimeValidationRequested; } }

    /// <summary>
    /// Like every getter here, it passes exactly one index. The resulting matcher's index list has
    /// length one, which lets it be fed to the AllOf and AnyOf overloads that take matchers.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> TimeValidationStatus { get { if (_matcherTimeValidationStatus == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.TimeValidationStatus); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherTimeValidationStatus = matcher; } return _matcherTimeValidationStatus; } }

    public static Entitas.IMatcher<MetaEntity> UiHandler { get { if (_matcherUiHandler == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.UiHandler); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherUiHandler = matcher; } return _matcherUiHandler; } }

    /// <summary>
    /// Vibration has its own index, separate from AnyVibrationListener.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> Vibration { get { if (_matcherVibration == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Vibration); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherVibration = matcher; } return _matcherVibration; } }

    /// <summary>
    /// This is the last cached property. Properties follow the field order, which is alphabetical,
    /// and no code depends on that order.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> View { get { if (_matcherView == null) { var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.View); matcher.componentNames = MetaComponentsLookup.componentNames; _matcherView = matcher; } return _matcherView; } }

    /// <summary>
    /// Forwards straight to Entitas and returns a new matcher on each call, with no caching and no
    /// componentNames. Its text form therefore shows indices rather than names. For example,
    /// AllOf(MetaComponentsLookup.Coins, MetaComponentsLookup.Gems) accepts entities holding both.
    /// Store the result if it is built often.
    /// </summary>
    public static Entitas.IAllOfMatcher<MetaEntity> AllOf(params int[] indices) { return Entitas.Matcher<MetaEntity>.AllOf(indices); }

    /// <summary>
    /// Builds an all-of matcher from other matchers; Entitas merges their indices. The single-index
    /// properties above are natural inputs. The result is not cached, so a new matcher is created
    /// on every call.
    /// </summary>
    public static Entitas.IAllOfMatcher<MetaEntity> AllOf(params Entitas.IMatcher<MetaEntity>[] matchers) { return Entitas.Matcher<MetaEntity>.AllOf(matchers); }

    /// <summary>
    /// Accepts an entity holding at least one of the given indices. For example,
    /// AnyOf(MetaComponentsLookup.Gears, MetaComponentsLookup.Gems) matches an entity with only
    /// Gems. Like the other int overload, it creates a new matcher on each call and sets no names
    /// here.
    /// </summary>
    public static Entitas.IAnyOfMatcher<MetaEntity> AnyOf(params int[] indices) { return Entitas.Matcher<MetaEntity>.AnyOf(indices); }

    /// <summary>
    /// The matcher-based form of AnyOf. For example, MetaMatcher.AnyOf(MetaMatcher.Coins,
    /// MetaMatcher.Gears) accepts entities with either component. The result is new on every call
    /// and is not stored in any of the static fields above.
    /// </summary>
    public static Entitas.IAnyOfMatcher<MetaEntity> AnyOf(params Entitas.IMatcher<MetaEntity>[] matchers) { return Entitas.Matcher<MetaEntity>.AnyOf(matchers); }
}
