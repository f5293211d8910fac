/// <summary>
/// Provides one cached matcher per Mission component index, each selecting entities that hold that
/// single component, plus thin pass-throughs to Entitas for building combined AllOf and AnyOf
/// matchers. On first read, each property builds its matcher from the constant in
/// MissionComponentsLookup and attaches the shared componentNames array, so the matcher's text
/// shows names instead of numbers. It then stores the matcher in a static field and returns that
/// field on every later read. MissionContext relies on the CompletedMissionsCount and
/// DailyMissionReward properties to find its single-entity shortcuts through GetGroup.
/// </summary>
public sealed class MissionMatcher {

    /// <summary>
    /// Static cache slots, one per component. Each stays null until its property is first read and
    /// then keeps the same matcher for the rest of the program.
    /// </summary>
    static Entitas.IMatcher<MissionEntity> _matcherActive;
    static Entitas.IMatcher<MissionEntity> _matcherAnyButtonListener;
    static Entitas.IMatcher<MissionEntity> _matcherAsset;
    static Entitas.IMatcher<MissionEntity> _matcherAssetLoaded;
    static Entitas.IMatcher<MissionEntity> _matcherButton;
    static Entitas.IMatcher<MissionEntity> _matcherCarClass;
    static Entitas.IMatcher<MissionEntity> _matcherCarEnergy;
    static Entitas.IMatcher<MissionEntity> _matcherCompletedMissionsCount;
    static Entitas.IMatcher<MissionEntity> _matcherDailyMissionReward;
    static Entitas.IMatcher<MissionEntity> _matcherDestroyed;
    static Entitas.IMatcher<MissionEntity> _matcherGameMode;
    static Entitas.IMatcher<MissionEntity> _matcherInteger;
    static Entitas.IMatcher<MissionEntity> _matcherMissionActiveListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionActiveRemovedListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionAnyCarEnergyListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionAnyIntegerListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionAnyUiHandlerListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionGameModeListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionIntegerListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionQuantityListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionReward;
    static Entitas.IMatcher<MissionEntity> _matcherMissionRewardListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionState;
    static Entitas.IMatcher<MissionEntity> _matcherMissionStateListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionTimeRemainingListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionTimeRemainingRemovedListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionTimeValidationRequestedRemovedListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionTimeValidationStatusListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionType;
    static Entitas.IMatcher<MissionEntity> _matcherMissionTypeListener;
    static Entitas.IMatcher<MissionEntity> _matcherMissionUiHandlerListener;
    static Entitas.IMatcher<MissionEntity> _matcherPoolView;
    static Entitas.IMatcher<MissionEntity> _matcherQuantity;
    static Entitas.IMatcher<MissionEntity> _matcherReplaced;
    static Entitas.IMatcher<MissionEntity> _matcherTimeRemaining;
    static Entitas.IMatcher<MissionEntity> _matcherTimeValidationRequested;
    static Entitas.IMatcher<MissionEntity> _matcherTimeValidationStatus;
    static Entitas.IMatcher<MissionEntity> _matcherUiHandler;
    static Entitas.IMatcher<MissionEntity> _matcherView;

    /// <summary>
    /// Matches entities holding the component at index 0, the first entry of both lookup arrays.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> Active {
        get {
            // Null means the matcher is not yet built; this check makes construction happen once
            // per slot rather than on every read.
            if (_matcherActive == null) {
                // AllOf with a single index returns an interface type; the cast to the concrete
                // Matcher is what allows componentNames to be assigned below.
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.Active);
                // Shares the lookup's array by reference rather than copying it, so index 0 prints
                // as "Active".
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherActive = matcher;
            }

            // Every later read returns this same instance.
            return _matcherActive;
        }
    }

    /// <summary>
    /// Index 1; entities carrying AnyButtonListenerComponent pass this filter, whatever other
    /// components they also hold.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> AnyButtonListener {
        get {
            if (_matcherAnyButtonListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.AnyButtonListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherAnyButtonListener = matcher;
            }

            return _matcherAnyButtonListener;
        }
    }

    /// <summary>
    /// Built from index 2, which componentTypes maps to AssetComponent; the name "Asset" appears in
    /// the matcher's text form.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.Asset);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    /// <summary>
    /// Index 3 selects AssetLoadedComponent holders. It is a separate matcher from Asset at index
    /// 2, so an entity can match either or both.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.AssetLoaded);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    /// <summary>
    /// Filters on index 4, ButtonComponent, which is a different component from AnyButtonListener
    /// at index 1.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> Button {
        get {
            if (_matcherButton == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.Button);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherButton = matcher;
            }

            return _matcherButton;
        }
    }

    /// <summary>
    /// Index 5 in the lookup, with CarClassComponent at componentTypes[5].
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> CarClass {
        get {
            if (_matcherCarClass == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.CarClass);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherCarClass = matcher;
            }

            return _matcherCarClass;
        }
    }

    /// <summary>
    /// Index 6, CarEnergyComponent; the MissionAnyCarEnergyListener at index 14 is a separate
    /// component with its own matcher.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> CarEnergy {
        get {
            if (_matcherCarEnergy == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.CarEnergy);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherCarEnergy = matcher;
            }

            return _matcherCarEnergy;
        }
    }

    /// <summary>
    /// Index 7. MissionContext's isCompletedMissionsCount finds its flag entity through the group
    /// for this matcher, so the flag reads true when an entity holds this component.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> CompletedMissionsCount {
        get {
            if (_matcherCompletedMissionsCount == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.CompletedMissionsCount);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherCompletedMissionsCount = matcher;
            }

            return _matcherCompletedMissionsCount;
        }
    }

    /// <summary>
    /// Index 8. MissionContext's dailyMissionRewardEntity, and through it SetDailyMissionReward,
    /// ReplaceDailyMissionReward and RemoveDailyMissionReward, locate the reward entity through
    /// this matcher's group.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> DailyMissionReward {
        get {
            if (_matcherDailyMissionReward == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.DailyMissionReward);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherDailyMissionReward = matcher;
            }

            return _matcherDailyMissionReward;
        }
    }

    /// <summary>
    /// Index 9, DestroyedComponent; this is a plain component filter, separate from the Destroy
    /// call the context makes on entities.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.Destroyed);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Index 10; componentNames[10] is "GameMode" and componentTypes[10] is GameModeComponent.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> GameMode {
        get {
            if (_matcherGameMode == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.GameMode);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherGameMode = matcher;
            }

            return _matcherGameMode;
        }
    }

    /// <summary>
    /// Index 11 picks IntegerComponent holders; MissionAnyIntegerListener (15) and
    /// MissionIntegerListener (18) are separate indices with their own matchers.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> Integer {
        get {
            if (_matcherInteger == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.Integer);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherInteger = matcher;
            }

            return _matcherInteger;
        }
    }

    /// <summary>
    /// Index 12. The component name already carries the Mission prefix, so this property name
    /// matches componentNames[12] exactly.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionActiveListener {
        get {
            if (_matcherMissionActiveListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionActiveListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionActiveListener = matcher;
            }

            return _matcherMissionActiveListener;
        }
    }

    /// <summary>
    /// Index 13, directly after MissionActiveListener in the alphabetical ordering.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionActiveRemovedListener {
        get {
            if (_matcherMissionActiveRemovedListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionActiveRemovedListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionActiveRemovedListener = matcher;
            }

            return _matcherMissionActiveRemovedListener;
        }
    }

    /// <summary>
    /// Index 14; matches holders of MissionAnyCarEnergyListenerComponent, not the CarEnergy holders
    /// at index 6.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionAnyCarEnergyListener {
        get {
            if (_matcherMissionAnyCarEnergyListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionAnyCarEnergyListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionAnyCarEnergyListener = matcher;
            }

            return _matcherMissionAnyCarEnergyListener;
        }
    }

    /// <summary>
    /// Index 15, MissionAnyIntegerListenerComponent, one slot before MissionAnyUiHandlerListener.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionAnyIntegerListener {
        get {
            if (_matcherMissionAnyIntegerListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionAnyIntegerListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionAnyIntegerListener = matcher;
            }

            return _matcherMissionAnyIntegerListener;
        }
    }

    /// <summary>
    /// Index 16. The UiHandler component itself sits at 37, far from this listener because of the
    /// alphabetical ordering.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionAnyUiHandlerListener {
        get {
            if (_matcherMissionAnyUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionAnyUiHandlerListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionAnyUiHandlerListener = matcher;
            }

            return _matcherMissionAnyUiHandlerListener;
        }
    }

    /// <summary>
    /// Index 17; componentTypes[17] is MissionGameModeListenerComponent, while GameMode itself is
    /// 10.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionGameModeListener {
        get {
            if (_matcherMissionGameModeListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionGameModeListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionGameModeListener = matcher;
            }

            return _matcherMissionGameModeListener;
        }
    }

    /// <summary>
    /// Index 18, MissionIntegerListenerComponent, which occupies a different slot from the Any
    /// variant at 15.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionIntegerListener {
        get {
            if (_matcherMissionIntegerListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionIntegerListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionIntegerListener = matcher;
            }

            return _matcherMissionIntegerListener;
        }
    }

    /// <summary>
    /// Index 19 selects MissionQuantityListenerComponent holders, while Quantity itself is 32.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionQuantityListener {
        get {
            if (_matcherMissionQuantityListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionQuantityListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionQuantityListener = matcher;
            }

            return _matcherMissionQuantityListener;
        }
    }

    /// <summary>
    /// Index 20, MissionRewardComponent, which is distinct from the context-level
    /// DailyMissionReward at 8.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionReward {
        get {
            if (_matcherMissionReward == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionReward);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionReward = matcher;
            }

            return _matcherMissionReward;
        }
    }

    /// <summary>
    /// Index 21, MissionRewardListenerComponent, directly after MissionReward at 20.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionRewardListener {
        get {
            if (_matcherMissionRewardListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionRewardListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionRewardListener = matcher;
            }

            return _matcherMissionRewardListener;
        }
    }

    /// <summary>
    /// Index 22; componentNames[22] is "MissionState" and componentTypes[22] is
    /// MissionStateComponent.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionState {
        get {
            if (_matcherMissionState == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionState);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionState = matcher;
            }

            return _matcherMissionState;
        }
    }

    /// <summary>
    /// Index 23, MissionStateListenerComponent.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionStateListener {
        get {
            if (_matcherMissionStateListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionStateListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionStateListener = matcher;
            }

            return _matcherMissionStateListener;
        }
    }

    /// <summary>
    /// Index 24, MissionTimeRemainingListenerComponent; the TimeRemaining component itself is index
    /// 34.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionTimeRemainingListener {
        get {
            if (_matcherMissionTimeRemainingListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionTimeRemainingListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionTimeRemainingListener = matcher;
            }

            return _matcherMissionTimeRemainingListener;
        }
    }

    /// <summary>
    /// Index 25, MissionTimeRemainingRemovedListenerComponent, the next name after the index-24
    /// listener.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionTimeRemainingRemovedListener {
        get {
            if (_matcherMissionTimeRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionTimeRemainingRemovedListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionTimeRemainingRemovedListener = matcher;
            }

            return _matcherMissionTimeRemainingRemovedListener;
        }
    }

    /// <summary>
    /// Index 26; componentTypes[26] is MissionTimeValidationRequestedRemovedListenerComponent,
    /// while TimeValidationRequested itself is 35.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionTimeValidationRequestedRemovedListener {
        get {
            if (_matcherMissionTimeValidationRequestedRemovedListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionTimeValidationRequestedRemovedListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionTimeValidationRequestedRemovedListener = matcher;
            }

            return _matcherMissionTimeValidationRequestedRemovedListener;
        }
    }

    /// <summary>
    /// Index 27, MissionTimeValidationStatusListenerComponent; TimeValidationStatus itself is 36.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionTimeValidationStatusListener {
        get {
            if (_matcherMissionTimeValidationStatusListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionTimeValidationStatusListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionTimeValidationStatusListener = matcher;
            }

            return _matcherMissionTimeValidationStatusListener;
        }
    }

    /// <summary>
    /// Index 28, MissionTypeComponent.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionType {
        get {
            if (_matcherMissionType == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionType);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionType = matcher;
            }

            return _matcherMissionType;
        }
    }

    /// <summary>
    /// Index 29, MissionTypeListenerComponent, following MissionType at 28.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionTypeListener {
        get {
            if (_matcherMissionTypeListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionTypeListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionTypeListener = matcher;
            }

            return _matcherMissionTypeListener;
        }
    }

    /// <summary>
    /// Index 30, the last of the Mission-prefixed names; PoolView follows at 31.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> MissionUiHandlerListener {
        get {
            if (_matcherMissionUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.MissionUiHandlerListener);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherMissionUiHandlerListener = matcher;
            }

            return _matcherMissionUiHandlerListener;
        }
    }

    /// <summary>
    /// Index 31, PoolViewComponent, separate from View at 38.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.PoolView);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    /// <summary>
    /// Index 32; componentNames[32] is "Quantity" and componentTypes[32] is QuantityComponent.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> Quantity {
        get {
            if (_matcherQuantity == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.Quantity);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherQuantity = matcher;
            }

            return _matcherQuantity;
        }
    }

    /// <summary>
    /// Index 33, ReplacedComponent.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> Replaced {
        get {
            if (_matcherReplaced == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.Replaced);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherReplaced = matcher;
            }

            return _matcherReplaced;
        }
    }

    /// <summary>
    /// Index 34, TimeRemainingComponent.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> TimeRemaining {
        get {
            if (_matcherTimeRemaining == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.TimeRemaining);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherTimeRemaining = matcher;
            }

            return _matcherTimeRemaining;
        }
    }

    /// <summary>
    /// Index 35, TimeValidationRequestedComponent.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> TimeValidationRequested {
        get {
            if (_matcherTimeValidationRequested == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.TimeValidationRequested);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherTimeValidationRequested = matcher;
            }

            return _matcherTimeValidationRequested;
        }
    }

    /// <summary>
    /// Index 36, TimeValidationStatusComponent.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> TimeValidationStatus {
        get {
            if (_matcherTimeValidationStatus == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.TimeValidationStatus);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherTimeValidationStatus = matcher;
            }

            return _matcherTimeValidationStatus;
        }
    }

    /// <summary>
    /// Index 37, UiHandlerComponent.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> UiHandler {
        get {
            if (_matcherUiHandler == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.UiHandler);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherUiHandler = matcher;
            }

            return _matcherUiHandler;
        }
    }

    /// <summary>
    /// Index 38, the highest index and one below TotalComponents (39); its cache slot is the last
    /// field declared above.
    /// </summary>
    public static Entitas.IMatcher<MissionEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<MissionEntity>)Entitas.Matcher<MissionEntity>.AllOf(MissionComponentsLookup.View);
                matcher.componentNames = MissionComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Combines raw indices into one matcher that requires every listed component. Unlike the
    /// properties above, the result is neither cached here nor given componentNames.
    /// </summary>
    public static Entitas.IAllOfMatcher<MissionEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<MissionEntity>.AllOf(indices);
    }

    /// <summary>
    /// Matcher overload taking matchers such as the properties above; for example,
    /// AllOf(MissionState, MissionType) requires both index 22 and index 28.
    /// </summary>
    public static Entitas.IAllOfMatcher<MissionEntity> AllOf(params Entitas.IMatcher<MissionEntity>[] matchers) {
        return Entitas.Matcher<MissionEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities holding at least one of the listed indices; each call goes straight to
    /// Entitas with nothing stored here.
    /// </summary>
    public static Entitas.IAnyOfMatcher<MissionEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<MissionEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher overload; for example, AnyOf(Asset, AssetLoaded) selects entities with index 2,
    /// index 3, or both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<MissionEntity> AnyOf(params Entitas.IMatcher<MissionEntity>[] matchers) {
        return Entitas.Matcher<MissionEntity>.AnyOf(matchers);
    }
}
