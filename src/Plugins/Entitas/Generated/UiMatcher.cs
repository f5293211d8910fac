/// <summary>
/// Hands out Entitas matchers for UiEntity. Each static property wraps one UiComponentsLookup
/// index. On its first read, a property builds its matcher with Matcher&lt;UiEntity&gt;.AllOf,
/// points componentNames at the lookup's name array and stores the result in its private static
/// field. Later reads return that same stored object. The four AllOf and AnyOf methods at the end
/// pass their arguments straight to the library to build composite matchers. Unlike the properties,
/// they cache nothing, so they return a new matcher on each call.
/// </summary>
public sealed class UiMatcher {

    /// <summary>
    /// Each _matcher field caches the matcher for the property of the same name. It stays null
    /// until that property is first read, and no code here ever resets it, so the one instance
    /// lives for the rest of the run.
    /// </summary>
    static Entitas.IMatcher<UiEntity> _matcherActive;
    static Entitas.IMatcher<UiEntity> _matcherActiveInScroll;
    static Entitas.IMatcher<UiEntity> _matcherAllRewardReceived;
    static Entitas.IMatcher<UiEntity> _matcherAnnouncerBounceDelayTime;
    static Entitas.IMatcher<UiEntity> _matcherAnnouncer;
    static Entitas.IMatcher<UiEntity> _matcherAnnouncersBlock;
    static Entitas.IMatcher<UiEntity> _matcherAnnouncerShowTime;
    /// <summary>
    /// This cache belongs to the AnnouncerShowTimeRemovedListener index, which is a separate entry
    /// from AnnouncerShowTime; filling one cache leaves the other untouched.
    /// </summary>
    static Entitas.IMatcher<UiEntity> _matcherAnnouncerShowTimeRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyAllRewardReceivedListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyAnnouncerListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyCarHealingListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyCarIncomingDamageListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyCollectionNodeListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyGetRewardCardListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyRewardsListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyRewardsQuantityListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyShopButtonListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyShopTypeListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyVfxCardTypeListener;
    static Entitas.IMatcher<UiEntity> _matcherAnyVfxChestTypeListener;
    static Entitas.IMatcher<UiEntity> _matcherAsset;
    static Entitas.IMatcher<UiEntity> _matcherAssetLoaded;
    static Entitas.IMatcher<UiEntity> _matcherBankType;
    static Entitas.IMatcher<UiEntity> _matcherBlockUserTouch;
    static Entitas.IMatcher<UiEntity> _matcherBlur;
    static Entitas.IMatcher<UiEntity> _matcherBlurOrder;
    static Entitas.IMatcher<UiEntity> _matcherCard;
    static Entitas.IMatcher<UiEntity> _matcherCardHandler;
    static Entitas.IMatcher<UiEntity> _matcherCarHealing;
    static Entitas.IMatcher<UiEntity> _matcherCarIncomingDamage;
    static Entitas.IMatcher<UiEntity> _matcherChestBoostInfo;
    static Entitas.IMatcher<UiEntity> _matcherChestHandler;
    static Entitas.IMatcher<UiEntity> _matcherChestShadow;
    static Entitas.IMatcher<UiEntity> _matcherCollectionNode;
    /// <summary>
    /// DelayTime, DelayTimeListener and DelayTimeRemovedListener each get their own cache, because
    /// each property matches a distinct lookup index.
    /// </summary>
    static Entitas.IMatcher<UiEntity> _matcherDelayTime;
    static Entitas.IMatcher<UiEntity> _matcherDelayTimeListener;
    static Entitas.IMatcher<UiEntity> _matcherDelayTimeRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherDestroyed;
    static Entitas.IMatcher<UiEntity> _matcherDestroyOnTimeRemainingRemove;
    static Entitas.IMatcher<UiEntity> _matcherEmptyCardsScroll;
    static Entitas.IMatcher<UiEntity> _matcherEmptyCardsScrollListener;
    static Entitas.IMatcher<UiEntity> _matcherEmptyCardsScrollRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherGameMode;
    static Entitas.IMatcher<UiEntity> _matcherGetRewardCard;
    static Entitas.IMatcher<UiEntity> _matcherHandler;
    static Entitas.IMatcher<UiEntity> _matcherHit;
    static Entitas.IMatcher<UiEntity> _matcherIntegerDynamicTarget;
    static Entitas.IMatcher<UiEntity> _matcherLevel;
    static Entitas.IMatcher<UiEntity> _matcherLoading;
    static Entitas.IMatcher<UiEntity> _matcherMiniBankDifference;
    static Entitas.IMatcher<UiEntity> _matcherParent;
    static Entitas.IMatcher<UiEntity> _matcherPointTarget;
    static Entitas.IMatcher<UiEntity> _matcherPoolView;
    static Entitas.IMatcher<UiEntity> _matcherPopup;
    static Entitas.IMatcher<UiEntity> _matcherPosition;
    static Entitas.IMatcher<UiEntity> _matcherQuantity;
    static Entitas.IMatcher<UiEntity> _matcherRewards;
    static Entitas.IMatcher<UiEntity> _matcherRewardsFromChest;
    static Entitas.IMatcher<UiEntity> _matcherRewardsQuantity;
    static Entitas.IMatcher<UiEntity> _matcherRewardsShowAllCards;
    static Entitas.IMatcher<UiEntity> _matcherScreen;
    static Entitas.IMatcher<UiEntity> _matcherSelected;
    static Entitas.IMatcher<UiEntity> _matcherShellHandler;
    static Entitas.IMatcher<UiEntity> _matcherShopButton;
    static Entitas.IMatcher<UiEntity> _matcherShopScreenType;
    static Entitas.IMatcher<UiEntity> _matcherShopType;
    static Entitas.IMatcher<UiEntity> _matcherSiblingIndex;
    static Entitas.IMatcher<UiEntity> _matcherSwitch;
    static Entitas.IMatcher<UiEntity> _matcherSwitchListener;
    static Entitas.IMatcher<UiEntity> _matcherTargetOpenedScreen;
    static Entitas.IMatcher<UiEntity> _matcherText;
    static Entitas.IMatcher<UiEntity> _matcherTextListener;
    static Entitas.IMatcher<UiEntity> _matcherTimeRemaining;
    /// <summary>
    /// The Ui-prefixed fields back matchers for lookup entries whose own names start with Ui, such
    /// as UiActiveListener. These are indices of their own, not aliases of Active and the like.
    /// </summary>
    static Entitas.IMatcher<UiEntity> _matcherUiActiveInScrollListener;
    static Entitas.IMatcher<UiEntity> _matcherUiActiveInScrollRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherUiActiveListener;
    static Entitas.IMatcher<UiEntity> _matcherUiActiveRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherUiAnyCardListener;
    static Entitas.IMatcher<UiEntity> _matcherUiAnyCardRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherUiAnySelectedListener;
    static Entitas.IMatcher<UiEntity> _matcherUiAnySelectedRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherUiAnyShellHandlerListener;
    static Entitas.IMatcher<UiEntity> _matcherUiAnyShellHandlerRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherUiAnyUiHandlerListener;
    static Entitas.IMatcher<UiEntity> _matcherUiBlurListener;
    static Entitas.IMatcher<UiEntity> _matcherUiBlurRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherUiGameModeListener;
    static Entitas.IMatcher<UiEntity> _matcherUiHandler;
    static Entitas.IMatcher<UiEntity> _matcherUiHandlerRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherUiHitListener;
    static Entitas.IMatcher<UiEntity> _matcherUiLevelListener;
    static Entitas.IMatcher<UiEntity> _matcherUiLevelRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherUiParentListener;
    static Entitas.IMatcher<UiEntity> _matcherUiPointTargetListener;
    static Entitas.IMatcher<UiEntity> _matcherUiPointTargetRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherUiPositionListener;
    static Entitas.IMatcher<UiEntity> _matcherUiQuantityListener;
    static Entitas.IMatcher<UiEntity> _matcherUiSiblingIndexListener;
    static Entitas.IMatcher<UiEntity> _matcherUiTimeRemainingListener;
    static Entitas.IMatcher<UiEntity> _matcherUiTimeRemainingRemovedListener;
    static Entitas.IMatcher<UiEntity> _matcherUiUiHandlerListener;
    static Entitas.IMatcher<UiEntity> _matcherUiVfxAssetDelay;
    static Entitas.IMatcher<UiEntity> _matcherUiVfx;
    static Entitas.IMatcher<UiEntity> _matcherUiVfxTimeToDestroy;
    static Entitas.IMatcher<UiEntity> _matcherVfxCardType;
    static Entitas.IMatcher<UiEntity> _matcherVfxChestType;
    /// <summary>
    /// Because this field is static, the View matcher, like every cached matcher here, outlives any
    /// single context and is shared across them.
    /// </summary>
    static Entitas.IMatcher<UiEntity> _matcherView;

    /// <summary>
    /// Returns the shared matcher for entities holding Active. It is built on the first read and
    /// served from _matcherActive after that.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Active {
        get {
            // The null test is the only guard. A read that finds the field null builds the
            // matcher; any later read skips straight to the return.
            if (_matcherActive == null) {
                // AllOf with the single index UiComponentsLookup.Active accepts an entity that
                // holds Active, whatever else it carries. The cast to the concrete
                // Matcher<UiEntity> is needed because componentNames is assigned on that class,
                // not through the returned interface.
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Active);
                // Pointing componentNames at the lookup's name array makes the matcher's text form
                // print component names instead of bare numbers. Matching itself uses only the
                // index.
                matcher.componentNames = UiComponentsLookup.componentNames;
                // Storing the matcher before returning keeps the build inside the null check.
                // Without this line, every read would allocate a fresh matcher.
                _matcherActive = matcher;
            }

            // Two reads of Active yield the same object. Any change made to it through the
            // concrete type is therefore seen by every caller.
            return _matcherActive;
        }
    }

    /// <summary>
    /// Worked through: the first read finds _matcherActiveInScroll null, builds
    /// AllOf(UiComponentsLookup.ActiveInScroll), labels it and stores it. A second read skips the
    /// block and returns that same object.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> ActiveInScroll {
        get {
            if (_matcherActiveInScroll == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.ActiveInScroll);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherActiveInScroll = matcher;
            }

            return _matcherActiveInScroll;
        }
    }

    /// <summary>
    /// Matches on the AllRewardReceived index alone. It is independent of
    /// AnyAllRewardReceivedListener, so an entity holding only that listener is rejected.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AllRewardReceived {
        get {
            if (_matcherAllRewardReceived == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AllRewardReceived);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAllRewardReceived = matcher;
            }

            return _matcherAllRewardReceived;
        }
    }

    /// <summary>
    /// One-index matcher for AnnouncerBounceDelayTime. It does not require Announcer;
    /// UiMatcher.AllOf(Announcer, AnnouncerBounceDelayTime) is needed when both must be present.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnnouncerBounceDelayTime {
        get {
            if (_matcherAnnouncerBounceDelayTime == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnnouncerBounceDelayTime);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnnouncerBounceDelayTime = matcher;
            }

            return _matcherAnnouncerBounceDelayTime;
        }
    }

    /// <summary>
    /// Accepts entities holding Announcer. AnnouncersBlock, AnnouncerShowTime and
    /// AnyAnnouncerListener are separate indices with their own matchers and are not implied.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Announcer {
        get {
            if (_matcherAnnouncer == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Announcer);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnnouncer = matcher;
            }

            return _matcherAnnouncer;
        }
    }

    /// <summary>
    /// Built from UiComponentsLookup.AnnouncersBlock, which is a different index from Announcer
    /// despite the shared prefix. Swapping the two selects a different set of entities.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnnouncersBlock {
        get {
            if (_matcherAnnouncersBlock == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnnouncersBlock);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnnouncersBlock = matcher;
            }

            return _matcherAnnouncersBlock;
        }
    }

    /// <summary>
    /// Lazily built single-index matcher for AnnouncerShowTime. An entity matches while it holds
    /// that component and stops matching once the component is removed.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnnouncerShowTime {
        get {
            if (_matcherAnnouncerShowTime == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnnouncerShowTime);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnnouncerShowTime = matcher;
            }

            return _matcherAnnouncerShowTime;
        }
    }

    /// <summary>
    /// Selects entities that carry the AnnouncerShowTimeRemovedListener component, not entities
    /// that have lost AnnouncerShowTime. The matcher looks only at its own index.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnnouncerShowTimeRemovedListener {
        get {
            if (_matcherAnnouncerShowTimeRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnnouncerShowTimeRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnnouncerShowTimeRemovedListener = matcher;
            }

            return _matcherAnnouncerShowTimeRemovedListener;
        }
    }

    /// <summary>
    /// Accepts holders of AnyAllRewardReceivedListener. To also require AllRewardReceived, both
    /// properties must be passed to UiMatcher.AllOf.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyAllRewardReceivedListener {
        get {
            if (_matcherAnyAllRewardReceivedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyAllRewardReceivedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyAllRewardReceivedListener = matcher;
            }

            return _matcherAnyAllRewardReceivedListener;
        }
    }

    /// <summary>
    /// The "Any" belongs to the lookup entry's name, not to the matching logic. The result is still
    /// an all-of matcher over the single AnyAnnouncerListener index.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyAnnouncerListener {
        get {
            if (_matcherAnyAnnouncerListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyAnnouncerListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyAnnouncerListener = matcher;
            }

            return _matcherAnyAnnouncerListener;
        }
    }

    /// <summary>
    /// Same lazy pattern over AnyCarHealingListener. An entity that holds CarHealing but lacks this
    /// listener is rejected.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyCarHealingListener {
        get {
            if (_matcherAnyCarHealingListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyCarHealingListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyCarHealingListener = matcher;
            }

            return _matcherAnyCarHealingListener;
        }
    }

    /// <summary>
    /// Built once from the AnyCarIncomingDamageListener index and labelled with the shared name
    /// array. Every read after that returns the stored _matcherAnyCarIncomingDamageListener.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyCarIncomingDamageListener {
        get {
            if (_matcherAnyCarIncomingDamageListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyCarIncomingDamageListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyCarIncomingDamageListener = matcher;
            }

            return _matcherAnyCarIncomingDamageListener;
        }
    }

    /// <summary>
    /// Matches holders of AnyCollectionNodeListener. CollectionNode has its own property further
    /// down and is not checked here.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyCollectionNodeListener {
        get {
            if (_matcherAnyCollectionNodeListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyCollectionNodeListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyCollectionNodeListener = matcher;
            }

            return _matcherAnyCollectionNodeListener;
        }
    }

    /// <summary>
    /// Single-index matcher. Entities holding both this listener and GetRewardCard are found only
    /// by passing both properties to UiMatcher.AllOf.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyGetRewardCardListener {
        get {
            if (_matcherAnyGetRewardCardListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyGetRewardCardListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyGetRewardCardListener = matcher;
            }

            return _matcherAnyGetRewardCardListener;
        }
    }

    /// <summary>
    /// Accepts entities with AnyRewardsListener. AnyRewardsQuantityListener is a distinct index
    /// with its own cache and is not matched here.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyRewardsListener {
        get {
            if (_matcherAnyRewardsListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyRewardsListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyRewardsListener = matcher;
            }

            return _matcherAnyRewardsListener;
        }
    }

    /// <summary>
    /// Until some code reads this property, _matcherAnyRewardsQuantityListener stays null and no
    /// matcher object exists for AnyRewardsQuantityListener.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyRewardsQuantityListener {
        get {
            if (_matcherAnyRewardsQuantityListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyRewardsQuantityListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyRewardsQuantityListener = matcher;
            }

            return _matcherAnyRewardsQuantityListener;
        }
    }

    /// <summary>
    /// Matches on AnyShopButtonListener only. Whether the entity also holds ShopButton is not
    /// tested.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyShopButtonListener {
        get {
            if (_matcherAnyShopButtonListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyShopButtonListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyShopButtonListener = matcher;
            }

            return _matcherAnyShopButtonListener;
        }
    }

    /// <summary>
    /// Returns the cached matcher for AnyShopTypeListener. ShopType and ShopScreenType are separate
    /// indices with their own properties.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyShopTypeListener {
        get {
            if (_matcherAnyShopTypeListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyShopTypeListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyShopTypeListener = matcher;
            }

            return _matcherAnyShopTypeListener;
        }
    }

    /// <summary>
    /// Matches entities holding AnyVfxCardTypeListener. To accept either this listener or
    /// AnyVfxChestTypeListener, both properties must be passed to UiMatcher.AnyOf.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyVfxCardTypeListener {
        get {
            if (_matcherAnyVfxCardTypeListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyVfxCardTypeListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyVfxCardTypeListener = matcher;
            }

            return _matcherAnyVfxCardTypeListener;
        }
    }

    /// <summary>
    /// Single-index matcher for AnyVfxChestTypeListener, kept in its backing field after its first
    /// construction.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AnyVfxChestTypeListener {
        get {
            if (_matcherAnyVfxChestTypeListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AnyVfxChestTypeListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAnyVfxChestTypeListener = matcher;
            }

            return _matcherAnyVfxChestTypeListener;
        }
    }

    /// <summary>
    /// Accepts entities holding Asset whether or not AssetLoaded is present. UiMatcher.AllOf(Asset,
    /// AssetLoaded) narrows the match to entities holding both.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Asset);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    /// <summary>
    /// Matches holders of AssetLoaded. Chained as
    /// UiMatcher.AllOf(UiMatcher.Asset).NoneOf(UiMatcher.AssetLoaded), it expresses an entity that
    /// has Asset but not AssetLoaded.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.AssetLoaded);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    /// <summary>
    /// One-index matcher for BankType. Its componentNames refers to the same lookup array that
    /// every other property here uses.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> BankType {
        get {
            if (_matcherBankType == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.BankType);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherBankType = matcher;
            }

            return _matcherBankType;
        }
    }

    /// <summary>
    /// Accepts entities holding BlockUserTouch. It is built on the first read and returned
    /// unchanged afterwards.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> BlockUserTouch {
        get {
            if (_matcherBlockUserTouch == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.BlockUserTouch);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherBlockUserTouch = matcher;
            }

            return _matcherBlockUserTouch;
        }
    }

    /// <summary>
    /// Matches on Blur alone. BlurOrder, UiBlurListener and UiBlurRemovedListener are other
    /// indices, and none of them is required.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Blur {
        get {
            if (_matcherBlur == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Blur);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherBlur = matcher;
            }

            return _matcherBlur;
        }
    }

    /// <summary>
    /// Built from UiComponentsLookup.BlurOrder, so an entity holding Blur but not BlurOrder does
    /// not match.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> BlurOrder {
        get {
            if (_matcherBlurOrder == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.BlurOrder);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherBlurOrder = matcher;
            }

            return _matcherBlurOrder;
        }
    }

    /// <summary>
    /// Accepts holders of Card. CardHandler, UiAnyCardListener and UiAnyCardRemovedListener are
    /// matched only by their own properties.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Card {
        get {
            if (_matcherCard == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Card);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherCard = matcher;
            }

            return _matcherCard;
        }
    }

    /// <summary>
    /// Lazily built all-of matcher over the CardHandler index. ChestHandler, ShellHandler,
    /// UiHandler and Handler are all different indices.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> CardHandler {
        get {
            if (_matcherCardHandler == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.CardHandler);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherCardHandler = matcher;
            }

            return _matcherCardHandler;
        }
    }

    /// <summary>
    /// Matches entities holding CarHealing. Holding AnyCarHealingListener alone is not enough.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> CarHealing {
        get {
            if (_matcherCarHealing == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.CarHealing);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherCarHealing = matcher;
            }

            return _matcherCarHealing;
        }
    }

    /// <summary>
    /// Single-index matcher for CarIncomingDamage, built once and then served from
    /// _matcherCarIncomingDamage.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> CarIncomingDamage {
        get {
            if (_matcherCarIncomingDamage == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.CarIncomingDamage);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherCarIncomingDamage = matcher;
            }

            return _matcherCarIncomingDamage;
        }
    }

    /// <summary>
    /// Accepts entities holding ChestBoostInfo, whatever other components they carry.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> ChestBoostInfo {
        get {
            if (_matcherChestBoostInfo == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.ChestBoostInfo);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherChestBoostInfo = matcher;
            }

            return _matcherChestBoostInfo;
        }
    }

    /// <summary>
    /// Matches on ChestHandler only. An entity carrying CardHandler or Handler instead is rejected.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> ChestHandler {
        get {
            if (_matcherChestHandler == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.ChestHandler);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherChestHandler = matcher;
            }

            return _matcherChestHandler;
        }
    }

    /// <summary>
    /// One-index matcher for ChestShadow, labelled with the lookup names so its text form is
    /// readable.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> ChestShadow {
        get {
            if (_matcherChestShadow == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.ChestShadow);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherChestShadow = matcher;
            }

            return _matcherChestShadow;
        }
    }

    /// <summary>
    /// Accepts holders of CollectionNode. AnyCollectionNodeListener is a separate entry.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> CollectionNode {
        get {
            if (_matcherCollectionNode == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.CollectionNode);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherCollectionNode = matcher;
            }

            return _matcherCollectionNode;
        }
    }

    /// <summary>
    /// Accepts holders of DelayTime. Its listener entries, DelayTimeListener and
    /// DelayTimeRemovedListener, are neither needed nor enough for a match.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> DelayTime {
        get {
            if (_matcherDelayTime == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.DelayTime);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherDelayTime = matcher;
            }

            return _matcherDelayTime;
        }
    }

    /// <summary>
    /// Matches entities that hold the DelayTimeListener component itself. DelayTime is not tested.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> DelayTimeListener {
        get {
            if (_matcherDelayTimeListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.DelayTimeListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherDelayTimeListener = matcher;
            }

            return _matcherDelayTimeListener;
        }
    }

    /// <summary>
    /// Selects holders of DelayTimeRemovedListener. This index differs from both DelayTime and
    /// DelayTimeListener.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> DelayTimeRemovedListener {
        get {
            if (_matcherDelayTimeRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.DelayTimeRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherDelayTimeRemovedListener = matcher;
            }

            return _matcherDelayTimeRemovedListener;
        }
    }

    /// <summary>
    /// A one-index matcher, so an entity marked Destroyed matches even if it still holds View,
    /// Asset or any other component.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Destroyed);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Tests only DestroyOnTimeRemainingRemove, not TimeRemaining.
    /// UiMatcher.AllOf(DestroyOnTimeRemainingRemove, TimeRemaining) is needed to require both.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> DestroyOnTimeRemainingRemove {
        get {
            if (_matcherDestroyOnTimeRemainingRemove == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.DestroyOnTimeRemainingRemove);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherDestroyOnTimeRemainingRemove = matcher;
            }

            return _matcherDestroyOnTimeRemainingRemove;
        }
    }

    /// <summary>
    /// Accepts entities holding EmptyCardsScroll. The listener and removed-listener entries that
    /// follow are separate indices.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> EmptyCardsScroll {
        get {
            if (_matcherEmptyCardsScroll == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.EmptyCardsScroll);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherEmptyCardsScroll = matcher;
            }

            return _matcherEmptyCardsScroll;
        }
    }

    /// <summary>
    /// Matches holders of EmptyCardsScrollListener, independent of whether EmptyCardsScroll is
    /// present.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> EmptyCardsScrollListener {
        get {
            if (_matcherEmptyCardsScrollListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.EmptyCardsScrollListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherEmptyCardsScrollListener = matcher;
            }

            return _matcherEmptyCardsScrollListener;
        }
    }

    /// <summary>
    /// Single-index matcher for EmptyCardsScrollRemovedListener, built lazily like the rest.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> EmptyCardsScrollRemovedListener {
        get {
            if (_matcherEmptyCardsScrollRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.EmptyCardsScrollRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherEmptyCardsScrollRemovedListener = matcher;
            }

            return _matcherEmptyCardsScrollRemovedListener;
        }
    }

    /// <summary>
    /// Accepts holders of GameMode. UiGameModeListener has its own property and is not implied.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> GameMode {
        get {
            if (_matcherGameMode == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.GameMode);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherGameMode = matcher;
            }

            return _matcherGameMode;
        }
    }

    /// <summary>
    /// Matches entities holding GetRewardCard. AnyGetRewardCardListener is matched separately.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> GetRewardCard {
        get {
            if (_matcherGetRewardCard == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.GetRewardCard);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherGetRewardCard = matcher;
            }

            return _matcherGetRewardCard;
        }
    }

    /// <summary>
    /// Built from the plain Handler index. Entities holding only CardHandler, ChestHandler,
    /// ShellHandler or UiHandler are not matched.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Handler {
        get {
            if (_matcherHandler == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Handler);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherHandler = matcher;
            }

            return _matcherHandler;
        }
    }

    /// <summary>
    /// Accepts holders of Hit. UiHitListener is a different index.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Hit {
        get {
            if (_matcherHit == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Hit);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherHit = matcher;
            }

            return _matcherHit;
        }
    }

    /// <summary>
    /// Single-index matcher for IntegerDynamicTarget, cached after its first read.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> IntegerDynamicTarget {
        get {
            if (_matcherIntegerDynamicTarget == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.IntegerDynamicTarget);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherIntegerDynamicTarget = matcher;
            }

            return _matcherIntegerDynamicTarget;
        }
    }

    /// <summary>
    /// Matches on Level only. UiLevelListener and UiLevelRemovedListener have matchers of their
    /// own.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Level {
        get {
            if (_matcherLevel == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Level);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherLevel = matcher;
            }

            return _matcherLevel;
        }
    }

    /// <summary>
    /// Accepts entities holding Loading, regardless of their other components.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Loading {
        get {
            if (_matcherLoading == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Loading);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherLoading = matcher;
            }

            return _matcherLoading;
        }
    }

    /// <summary>
    /// One-index matcher for MiniBankDifference. BankType is not required alongside it.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> MiniBankDifference {
        get {
            if (_matcherMiniBankDifference == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.MiniBankDifference);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherMiniBankDifference = matcher;
            }

            return _matcherMiniBankDifference;
        }
    }

    /// <summary>
    /// Matches holders of Parent. UiParentListener is a separate entry.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Parent);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    /// <summary>
    /// Accepts entities with PointTarget. UiPointTargetListener and UiPointTargetRemovedListener
    /// are not implied.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> PointTarget {
        get {
            if (_matcherPointTarget == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.PointTarget);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherPointTarget = matcher;
            }

            return _matcherPointTarget;
        }
    }

    /// <summary>
    /// Matches on PoolView. It is a different index from View, so an entity with only View does not
    /// match.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.PoolView);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    /// <summary>
    /// Accepts holders of Popup. Screen is a separate index; UiMatcher.AnyOf(Popup, Screen) takes
    /// either one.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Popup {
        get {
            if (_matcherPopup == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Popup);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherPopup = matcher;
            }

            return _matcherPopup;
        }
    }

    /// <summary>
    /// Single-index matcher for Position. UiPositionListener is matched by its own property.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Position);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    /// <summary>
    /// Matches holders of Quantity. It is distinct from RewardsQuantity despite the similar name.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Quantity {
        get {
            if (_matcherQuantity == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Quantity);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherQuantity = matcher;
            }

            return _matcherQuantity;
        }
    }

    /// <summary>
    /// Accepts entities holding Rewards. RewardsFromChest, RewardsQuantity and RewardsShowAllCards
    /// are each their own index.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Rewards {
        get {
            if (_matcherRewards == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Rewards);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherRewards = matcher;
            }

            return _matcherRewards;
        }
    }

    /// <summary>
    /// One-index matcher for RewardsFromChest. Rewards itself is not required.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> RewardsFromChest {
        get {
            if (_matcherRewardsFromChest == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.RewardsFromChest);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherRewardsFromChest = matcher;
            }

            return _matcherRewardsFromChest;
        }
    }

    /// <summary>
    /// Matches holders of RewardsQuantity. An entity holding only Quantity is rejected.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> RewardsQuantity {
        get {
            if (_matcherRewardsQuantity == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.RewardsQuantity);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherRewardsQuantity = matcher;
            }

            return _matcherRewardsQuantity;
        }
    }

    /// <summary>
    /// Single-index matcher for RewardsShowAllCards, stored in its field on the first read.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> RewardsShowAllCards {
        get {
            if (_matcherRewardsShowAllCards == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.RewardsShowAllCards);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherRewardsShowAllCards = matcher;
            }

            return _matcherRewardsShowAllCards;
        }
    }

    /// <summary>
    /// Accepts entities holding Screen. TargetOpenedScreen and ShopScreenType are separate indices.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Screen {
        get {
            if (_matcherScreen == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Screen);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherScreen = matcher;
            }

            return _matcherScreen;
        }
    }

    /// <summary>
    /// Matches holders of Selected. UiAnySelectedListener and its removed variant are matched
    /// elsewhere.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Selected {
        get {
            if (_matcherSelected == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Selected);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherSelected = matcher;
            }

            return _matcherSelected;
        }
    }

    /// <summary>
    /// Matches on ShellHandler. It differs from UiAnyShellHandlerListener and from the other
    /// handler indices.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> ShellHandler {
        get {
            if (_matcherShellHandler == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.ShellHandler);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherShellHandler = matcher;
            }

            return _matcherShellHandler;
        }
    }

    /// <summary>
    /// Accepts holders of ShopButton. AnyShopButtonListener is not required.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> ShopButton {
        get {
            if (_matcherShopButton == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.ShopButton);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherShopButton = matcher;
            }

            return _matcherShopButton;
        }
    }

    /// <summary>
    /// Single-index matcher for ShopScreenType. It does not match entities that hold only ShopType.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> ShopScreenType {
        get {
            if (_matcherShopScreenType == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.ShopScreenType);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherShopScreenType = matcher;
            }

            return _matcherShopScreenType;
        }
    }

    /// <summary>
    /// Matches holders of ShopType. Pairing it with ShopScreenType needs UiMatcher.AllOf.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> ShopType {
        get {
            if (_matcherShopType == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.ShopType);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherShopType = matcher;
            }

            return _matcherShopType;
        }
    }

    /// <summary>
    /// Accepts entities holding SiblingIndex. UiSiblingIndexListener is separate.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> SiblingIndex {
        get {
            if (_matcherSiblingIndex == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.SiblingIndex);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherSiblingIndex = matcher;
            }

            return _matcherSiblingIndex;
        }
    }

    /// <summary>
    /// One-index matcher for Switch. SwitchListener is a different entry.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Switch {
        get {
            if (_matcherSwitch == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Switch);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherSwitch = matcher;
            }

            return _matcherSwitch;
        }
    }

    /// <summary>
    /// Matches holders of SwitchListener, whether or not Switch is present.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> SwitchListener {
        get {
            if (_matcherSwitchListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.SwitchListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherSwitchListener = matcher;
            }

            return _matcherSwitchListener;
        }
    }

    /// <summary>
    /// Accepts entities with TargetOpenedScreen. Screen is not tested.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> TargetOpenedScreen {
        get {
            if (_matcherTargetOpenedScreen == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.TargetOpenedScreen);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherTargetOpenedScreen = matcher;
            }

            return _matcherTargetOpenedScreen;
        }
    }

    /// <summary>
    /// Matches holders of Text. TextListener has its own matcher.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> Text {
        get {
            if (_matcherText == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.Text);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherText = matcher;
            }

            return _matcherText;
        }
    }

    /// <summary>
    /// Single-index matcher for TextListener, built lazily and reused.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> TextListener {
        get {
            if (_matcherTextListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.TextListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherTextListener = matcher;
            }

            return _matcherTextListener;
        }
    }

    /// <summary>
    /// Accepts holders of TimeRemaining. UiTimeRemainingListener and UiTimeRemainingRemovedListener
    /// are separate indices.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> TimeRemaining {
        get {
            if (_matcherTimeRemaining == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.TimeRemaining);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherTimeRemaining = matcher;
            }

            return _matcherTimeRemaining;
        }
    }

    /// <summary>
    /// Matches on UiActiveInScrollListener. ActiveInScroll is not required.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiActiveInScrollListener {
        get {
            if (_matcherUiActiveInScrollListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiActiveInScrollListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiActiveInScrollListener = matcher;
            }

            return _matcherUiActiveInScrollListener;
        }
    }

    /// <summary>
    /// Accepts holders of UiActiveInScrollRemovedListener. Its index differs from
    /// UiActiveInScrollListener.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiActiveInScrollRemovedListener {
        get {
            if (_matcherUiActiveInScrollRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiActiveInScrollRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiActiveInScrollRemovedListener = matcher;
            }

            return _matcherUiActiveInScrollRemovedListener;
        }
    }

    /// <summary>
    /// Single-index matcher for UiActiveListener. An entity holding only Active does not match.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiActiveListener {
        get {
            if (_matcherUiActiveListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiActiveListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiActiveListener = matcher;
            }

            return _matcherUiActiveListener;
        }
    }

    /// <summary>
    /// Matches holders of UiActiveRemovedListener, built once and then reused.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiActiveRemovedListener {
        get {
            if (_matcherUiActiveRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiActiveRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiActiveRemovedListener = matcher;
            }

            return _matcherUiActiveRemovedListener;
        }
    }

    /// <summary>
    /// Accepts entities with UiAnyCardListener. Card is not tested.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiAnyCardListener {
        get {
            if (_matcherUiAnyCardListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiAnyCardListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiAnyCardListener = matcher;
            }

            return _matcherUiAnyCardListener;
        }
    }

    /// <summary>
    /// One-index matcher for UiAnyCardRemovedListener, separate from UiAnyCardListener.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiAnyCardRemovedListener {
        get {
            if (_matcherUiAnyCardRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiAnyCardRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiAnyCardRemovedListener = matcher;
            }

            return _matcherUiAnyCardRemovedListener;
        }
    }

    /// <summary>
    /// Matches holders of UiAnySelectedListener, independent of Selected.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiAnySelectedListener {
        get {
            if (_matcherUiAnySelectedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiAnySelectedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiAnySelectedListener = matcher;
            }

            return _matcherUiAnySelectedListener;
        }
    }

    /// <summary>
    /// Accepts holders of UiAnySelectedRemovedListener, cached in its own field.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiAnySelectedRemovedListener {
        get {
            if (_matcherUiAnySelectedRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiAnySelectedRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiAnySelectedRemovedListener = matcher;
            }

            return _matcherUiAnySelectedRemovedListener;
        }
    }

    /// <summary>
    /// Matches on UiAnyShellHandlerListener. ShellHandler is not required.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiAnyShellHandlerListener {
        get {
            if (_matcherUiAnyShellHandlerListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiAnyShellHandlerListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiAnyShellHandlerListener = matcher;
            }

            return _matcherUiAnyShellHandlerListener;
        }
    }

    /// <summary>
    /// Single-index matcher for UiAnyShellHandlerRemovedListener.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiAnyShellHandlerRemovedListener {
        get {
            if (_matcherUiAnyShellHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiAnyShellHandlerRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiAnyShellHandlerRemovedListener = matcher;
            }

            return _matcherUiAnyShellHandlerRemovedListener;
        }
    }

    /// <summary>
    /// Accepts holders of UiAnyUiHandlerListener. UiUiHandlerListener and UiHandler are different
    /// indices.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiAnyUiHandlerListener {
        get {
            if (_matcherUiAnyUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiAnyUiHandlerListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiAnyUiHandlerListener = matcher;
            }

            return _matcherUiAnyUiHandlerListener;
        }
    }

    /// <summary>
    /// Matches holders of UiBlurListener, whether or not Blur is present.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiBlurListener {
        get {
            if (_matcherUiBlurListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiBlurListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiBlurListener = matcher;
            }

            return _matcherUiBlurListener;
        }
    }

    /// <summary>
    /// One-index matcher for UiBlurRemovedListener, separate from UiBlurListener.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiBlurRemovedListener {
        get {
            if (_matcherUiBlurRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiBlurRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiBlurRemovedListener = matcher;
            }

            return _matcherUiBlurRemovedListener;
        }
    }

    /// <summary>
    /// Accepts holders of UiGameModeListener. GameMode is not tested.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiGameModeListener {
        get {
            if (_matcherUiGameModeListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiGameModeListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiGameModeListener = matcher;
            }

            return _matcherUiGameModeListener;
        }
    }

    /// <summary>
    /// Matches on UiHandler. It differs from the plain Handler index and from
    /// UiHandlerRemovedListener.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiHandler {
        get {
            if (_matcherUiHandler == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiHandler);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiHandler = matcher;
            }

            return _matcherUiHandler;
        }
    }

    /// <summary>
    /// Single-index matcher for UiHandlerRemovedListener, built on the first read.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiHandlerRemovedListener {
        get {
            if (_matcherUiHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiHandlerRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiHandlerRemovedListener = matcher;
            }

            return _matcherUiHandlerRemovedListener;
        }
    }

    /// <summary>
    /// Accepts entities holding UiHitListener. Hit is not required.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiHitListener {
        get {
            if (_matcherUiHitListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiHitListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiHitListener = matcher;
            }

            return _matcherUiHitListener;
        }
    }

    /// <summary>
    /// Matches holders of UiLevelListener, independent of Level.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiLevelListener {
        get {
            if (_matcherUiLevelListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiLevelListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiLevelListener = matcher;
            }

            return _matcherUiLevelListener;
        }
    }

    /// <summary>
    /// One-index matcher for UiLevelRemovedListener.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiLevelRemovedListener {
        get {
            if (_matcherUiLevelRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiLevelRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiLevelRemovedListener = matcher;
            }

            return _matcherUiLevelRemovedListener;
        }
    }

    /// <summary>
    /// Accepts holders of UiParentListener. Parent is a separate entry.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiParentListener {
        get {
            if (_matcherUiParentListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiParentListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiParentListener = matcher;
            }

            return _matcherUiParentListener;
        }
    }

    /// <summary>
    /// Matches on UiPointTargetListener. PointTarget is not tested.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiPointTargetListener {
        get {
            if (_matcherUiPointTargetListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiPointTargetListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiPointTargetListener = matcher;
            }

            return _matcherUiPointTargetListener;
        }
    }

    /// <summary>
    /// Single-index matcher for UiPointTargetRemovedListener, cached after the first read.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiPointTargetRemovedListener {
        get {
            if (_matcherUiPointTargetRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiPointTargetRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiPointTargetRemovedListener = matcher;
            }

            return _matcherUiPointTargetRemovedListener;
        }
    }

    /// <summary>
    /// Accepts holders of UiPositionListener, whether or not Position is present.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiPositionListener {
        get {
            if (_matcherUiPositionListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiPositionListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiPositionListener = matcher;
            }

            return _matcherUiPositionListener;
        }
    }

    /// <summary>
    /// Matches holders of UiQuantityListener. Quantity and RewardsQuantity are not implied.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiQuantityListener {
        get {
            if (_matcherUiQuantityListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiQuantityListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiQuantityListener = matcher;
            }

            return _matcherUiQuantityListener;
        }
    }

    /// <summary>
    /// One-index matcher for UiSiblingIndexListener.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiSiblingIndexListener {
        get {
            if (_matcherUiSiblingIndexListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiSiblingIndexListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiSiblingIndexListener = matcher;
            }

            return _matcherUiSiblingIndexListener;
        }
    }

    /// <summary>
    /// Accepts holders of UiTimeRemainingListener. TimeRemaining is not required.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiTimeRemainingListener {
        get {
            if (_matcherUiTimeRemainingListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiTimeRemainingListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiTimeRemainingListener = matcher;
            }

            return _matcherUiTimeRemainingListener;
        }
    }

    /// <summary>
    /// Matches on UiTimeRemainingRemovedListener, separate from the plain listener above.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiTimeRemainingRemovedListener {
        get {
            if (_matcherUiTimeRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiTimeRemainingRemovedListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiTimeRemainingRemovedListener = matcher;
            }

            return _matcherUiTimeRemainingRemovedListener;
        }
    }

    /// <summary>
    /// Single-index matcher for UiUiHandlerListener. It differs from UiAnyUiHandlerListener.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiUiHandlerListener {
        get {
            if (_matcherUiUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiUiHandlerListener);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiUiHandlerListener = matcher;
            }

            return _matcherUiUiHandlerListener;
        }
    }

    /// <summary>
    /// Accepts holders of UiVfxAssetDelay. UiVfx is not required alongside it.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiVfxAssetDelay {
        get {
            if (_matcherUiVfxAssetDelay == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiVfxAssetDelay);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiVfxAssetDelay = matcher;
            }

            return _matcherUiVfxAssetDelay;
        }
    }

    /// <summary>
    /// Matches on UiVfx only. UiVfxAssetDelay and UiVfxTimeToDestroy are separate indices.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiVfx {
        get {
            if (_matcherUiVfx == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiVfx);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiVfx = matcher;
            }

            return _matcherUiVfx;
        }
    }

    /// <summary>
    /// One-index matcher for UiVfxTimeToDestroy, built lazily and reused.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> UiVfxTimeToDestroy {
        get {
            if (_matcherUiVfxTimeToDestroy == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.UiVfxTimeToDestroy);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherUiVfxTimeToDestroy = matcher;
            }

            return _matcherUiVfxTimeToDestroy;
        }
    }

    /// <summary>
    /// Accepts holders of VfxCardType. AnyVfxCardTypeListener is matched separately.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> VfxCardType {
        get {
            if (_matcherVfxCardType == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.VfxCardType);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherVfxCardType = matcher;
            }

            return _matcherVfxCardType;
        }
    }

    /// <summary>
    /// Matches holders of VfxChestType. VfxCardType is a different index.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> VfxChestType {
        get {
            if (_matcherVfxChestType == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.VfxChestType);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherVfxChestType = matcher;
            }

            return _matcherVfxChestType;
        }
    }

    /// <summary>
    /// Accepts entities holding View. PoolView is a separate index and is not implied.
    /// </summary>
    public static Entitas.IMatcher<UiEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<UiEntity>)Entitas.Matcher<UiEntity>.AllOf(UiComponentsLookup.View);
                matcher.componentNames = UiComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Forwards raw indices such as UiComponentsLookup.Card and UiComponentsLookup.Selected
    /// straight to the library and builds a new matcher on every call, with nothing cached here.
    /// Unlike the properties, this path sets no componentNames, so the result's text form shows
    /// bare indices.
    /// </summary>
    public static Entitas.IAllOfMatcher<UiEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<UiEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers. For example, UiMatcher.AllOf(UiMatcher.Card, UiMatcher.Selected)
    /// accepts only entities holding both Card and Selected. A fresh object comes back on each
    /// call, so callers that reuse the result should keep their own reference. The returned
    /// IAllOfMatcher can be narrowed further with AnyOf or NoneOf.
    /// </summary>
    public static Entitas.IAllOfMatcher<UiEntity> AllOf(params Entitas.IMatcher<UiEntity>[] matchers) {
        return Entitas.Matcher<UiEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Builds a matcher that accepts an entity holding at least one of the given indices. For
    /// example, AnyOf(UiComponentsLookup.Popup, UiComponentsLookup.Screen) accepts an entity with
    /// Popup, with Screen or with both. It is not cached, and NoneOf can still be chained on the
    /// result.
    /// </summary>
    public static Entitas.IAnyOfMatcher<UiEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<UiEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher-based form of AnyOf. For example, UiMatcher.AnyOf(UiMatcher.VfxCardType,
    /// UiMatcher.VfxChestType) accepts an entity holding either type. The library reads the index
    /// of each cached property passed in, and each call returns a new instance.
    /// </summary>
    public static Entitas.IAnyOfMatcher<UiEntity> AnyOf(params Entitas.IMatcher<UiEntity>[] matchers) {
        return Entitas.Matcher<UiEntity>.AnyOf(matchers);
    }
}
