/// <summary>
/// Provides one cached Entitas matcher per GameEntity component, and each one requires only that
/// component's index from GameComponentsLookup. Every property checks its private static field. On
/// the first read it builds an AllOf matcher, attaches the shared component-name array so the
/// matcher prints readable names, stores it, and then returns that same instance on every later
/// read. The four AllOf and AnyOf methods at the end pass straight through to
/// Entitas.Matcher&lt;GameEntity&gt; to build compound conditions from raw indices or from these
/// single-component matchers. The cached fields are the only state, and nothing needs calling in
/// any order: any property may be read first.
/// </summary>
public sealed class GameMatcher {

    /// <summary>
    /// This is the backing cache for the matcher properties below. Each field starts null and is
    /// filled by its own property on that property's first read. After that, this class never
    /// reassigns it.
    /// </summary>
    static Entitas.IMatcher<GameEntity> _matcherActiveGameMode;
    static Entitas.IMatcher<GameEntity> _matcherAdsRequested;
    static Entitas.IMatcher<GameEntity> _matcherAdsResult;
    static Entitas.IMatcher<GameEntity> _matcherAnyGameNotificationListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyGameStateListener;
    static Entitas.IMatcher<GameEntity> _matcherAnySessionListener;
    static Entitas.IMatcher<GameEntity> _matcherAnySessionTimeListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyTimeToStartGameListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyTimeToStartGameRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyTutorialListener;
    static Entitas.IMatcher<GameEntity> _matcherAnyTutorialRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherAsset;
    static Entitas.IMatcher<GameEntity> _matcherAssetLoaded;
    static Entitas.IMatcher<GameEntity> _matcherBlur;
    static Entitas.IMatcher<GameEntity> _matcherBlurOrder;
    static Entitas.IMatcher<GameEntity> _matcherCarAnalytics;
    static Entitas.IMatcher<GameEntity> _matcherCurve;
    static Entitas.IMatcher<GameEntity> _matcherCurveTime;
    static Entitas.IMatcher<GameEntity> _matcherDelayedState;
    static Entitas.IMatcher<GameEntity> _matcherDestroyed;
    static Entitas.IMatcher<GameEntity> _matcherFinished;
    static Entitas.IMatcher<GameEntity> _matcherGameAdsResultListener;
    static Entitas.IMatcher<GameEntity> _matcherGameAnyFinishedListener;
    static Entitas.IMatcher<GameEntity> _matcherGameAnyPlaceListener;
    static Entitas.IMatcher<GameEntity> _matcherGameAnyUiHandlerListener;
    static Entitas.IMatcher<GameEntity> _matcherGameBlurListener;
    static Entitas.IMatcher<GameEntity> _matcherGameBlurRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherGameFocus;
    static Entitas.IMatcher<GameEntity> _matcherGameGameModeListener;
    static Entitas.IMatcher<GameEntity> _matcherGameHandlerRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherGameMode;
    static Entitas.IMatcher<GameEntity> _matcherGameModeLocked;
    static Entitas.IMatcher<GameEntity> _matcherGameModeLockedListener;
    static Entitas.IMatcher<GameEntity> _matcherGameModeLockedRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherGameNameListener;
    static Entitas.IMatcher<GameEntity> _matcherGameNotification;
    static Entitas.IMatcher<GameEntity> _matcherGameNotificationQuantity;
    static Entitas.IMatcher<GameEntity> _matcherGameNotificationUpdate;
    static Entitas.IMatcher<GameEntity> _matcherGameParentListener;
    static Entitas.IMatcher<GameEntity> _matcherGamePause;
    static Entitas.IMatcher<GameEntity> _matcherGamePlayerListener;
    /// <summary>
    /// A field that is still null only means its property has not been read yet. No other member of
    /// the class reads these fields, so null here is never an error state.
    /// </summary>
    static Entitas.IMatcher<GameEntity> _matcherGameState;
    static Entitas.IMatcher<GameEntity> _matcherGameTimeRemainingListener;
    static Entitas.IMatcher<GameEntity> _matcherGameTimeRemainingRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherGameTimeScaleListener;
    static Entitas.IMatcher<GameEntity> _matcherGameTimeScaleRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherGameTimeValidationRequestedRemovedListener;
    static Entitas.IMatcher<GameEntity> _matcherGameTimeValidationStatusListener;
    static Entitas.IMatcher<GameEntity> _matcherGameUiHandlerListener;
    static Entitas.IMatcher<GameEntity> _matcherHandler;
    static Entitas.IMatcher<GameEntity> _matcherKillstreak;
    static Entitas.IMatcher<GameEntity> _matcherLeague;
    static Entitas.IMatcher<GameEntity> _matcherName;
    static Entitas.IMatcher<GameEntity> _matcherParent;
    static Entitas.IMatcher<GameEntity> _matcherPlace;
    static Entitas.IMatcher<GameEntity> _matcherPlayer;
    static Entitas.IMatcher<GameEntity> _matcherPoolView;
    static Entitas.IMatcher<GameEntity> _matcherRaceResult;
    static Entitas.IMatcher<GameEntity> _matcherSession;
    static Entitas.IMatcher<GameEntity> _matcherSessionTime;
    static Entitas.IMatcher<GameEntity> _matcherTimeRemaining;
    static Entitas.IMatcher<GameEntity> _matcherTimeScale;
    static Entitas.IMatcher<GameEntity> _matcherTimeToStartGame;
    static Entitas.IMatcher<GameEntity> _matcherTimeValidationRequested;
    static Entitas.IMatcher<GameEntity> _matcherTimeValidationStatus;
    static Entitas.IMatcher<GameEntity> _matcherTutorialAnnouncer;
    static Entitas.IMatcher<GameEntity> _matcherTutorialAnnouncerListener;
    static Entitas.IMatcher<GameEntity> _matcherTutorial;
    static Entitas.IMatcher<GameEntity> _matcherTutorialInfo;
    static Entitas.IMatcher<GameEntity> _matcherUiHandler;
    /// <summary>
    /// Each field pairs with exactly one getter of the same suffix. Adding a component means adding
    /// a field and a getter together, plus the GameComponentsLookup constant that the getter reads.
    /// </summary>
    static Entitas.IMatcher<GameEntity> _matcherView;

    /// <summary>
    /// Matches any entity that has the ActiveGameMode component, whatever else it holds. AllOf with
    /// a single index means one required component and no exclusions.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ActiveGameMode {
        // The property is getter-only, so callers can read the cached matcher but cannot replace
        // it from outside the class.
        get {
            // The null test makes construction lazy. The matcher is built on the first read and
            // reused afterwards, so systems that read the property many times share one reference
            // instead of getting new objects.
            if (_matcherActiveGameMode == null) {
                // Matcher<GameEntity>.AllOf is declared to return the IAllOfMatcher interface. The
                // cast to the concrete Matcher<GameEntity> is what exposes the writable
                // componentNames field set on the next line.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ActiveGameMode);
                // componentNames lets the matcher's text form show component names instead of bare
                // indices. It must be the same array that GameComponentsLookup indexes, or the
                // printed names would not line up with the indices being matched.
                matcher.componentNames = GameComponentsLookup.componentNames;
                // The field is stored only after the names are attached, so a later read never
                // returns a matcher without them.
                _matcherActiveGameMode = matcher;
            }

            // Every caller receives this same object, so it should be treated as shared and never
            // altered through a cast.
            return _matcherActiveGameMode;
        }
    }

    /// <summary>
    /// AdsRequested and AdsResult are built as two separate matchers. An entity that has only one
    /// of these components is matched by just that property.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AdsRequested {
        get {
            // The field checked here and the field assigned two lines below must be the same
            // field. If they differ, the null test stays true and a fresh matcher is built on
            // every read.
            if (_matcherAdsRequested == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AdsRequested);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAdsRequested = matcher;
            }

            return _matcherAdsRequested;
        }
    }

    /// <summary>
    /// AdsResult matches the component itself. GameAdsResultListener further down uses a different
    /// index, so an entity holding AdsResult is matched by that listener matcher only if it also
    /// has the listener component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AdsResult {
        get {
            if (_matcherAdsResult == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AdsResult);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAdsResult = matcher;
            }

            return _matcherAdsResult;
        }
    }

    /// <summary>
    /// Requires only the AnyGameNotificationListener index and not GameNotification. An entity
    /// holding both components is matched by each of the two properties independently.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyGameNotificationListener {
        get {
            if (_matcherAnyGameNotificationListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyGameNotificationListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyGameNotificationListener = matcher;
            }

            return _matcherAnyGameNotificationListener;
        }
    }

    /// <summary>
    /// An entity is matched here as soon as it has AnyGameStateListener, whether or not any entity
    /// carries GameState. The matcher looks only at the single entity it is asked about.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyGameStateListener {
        get {
            if (_matcherAnyGameStateListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyGameStateListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyGameStateListener = matcher;
            }

            return _matcherAnyGameStateListener;
        }
    }

    /// <summary>
    /// AnySessionListener and AnySessionTimeListener below are distinct indices. Reading one
    /// property never builds or caches the other, because each field fills only on its own first
    /// read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnySessionListener {
        get {
            if (_matcherAnySessionListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnySessionListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnySessionListener = matcher;
            }

            return _matcherAnySessionListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> AnySessionTimeListener {
        get {
            if (_matcherAnySessionTimeListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnySessionTimeListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnySessionTimeListener = matcher;
            }

            return _matcherAnySessionTimeListener;
        }
    }

    /// <summary>
    /// AnyTimeToStartGameListener and the RemovedListener variant below are separate single-index
    /// matchers. AllOf(GameMatcher.AnyTimeToStartGameListener,
    /// GameMatcher.AnyTimeToStartGameRemovedListener) would match only entities that carry both
    /// components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyTimeToStartGameListener {
        get {
            if (_matcherAnyTimeToStartGameListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyTimeToStartGameListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyTimeToStartGameListener = matcher;
            }

            return _matcherAnyTimeToStartGameListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> AnyTimeToStartGameRemovedListener {
        get {
            if (_matcherAnyTimeToStartGameRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyTimeToStartGameRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyTimeToStartGameRemovedListener = matcher;
            }

            return _matcherAnyTimeToStartGameRemovedListener;
        }
    }

    /// <summary>
    /// Same lazy pattern as above. AnyTutorialListener and AnyTutorialRemovedListener each cache
    /// their own matcher, and neither one requires the Tutorial component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnyTutorialListener {
        get {
            if (_matcherAnyTutorialListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyTutorialListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyTutorialListener = matcher;
            }

            return _matcherAnyTutorialListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> AnyTutorialRemovedListener {
        get {
            if (_matcherAnyTutorialRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyTutorialRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyTutorialRemovedListener = matcher;
            }

            return _matcherAnyTutorialRemovedListener;
        }
    }

    /// <summary>
    /// Asset and AssetLoaded are kept as separate matchers. To select entities that have Asset but
    /// lack AssetLoaded, chain NoneOf onto the all-of result from an AllOf call, because this class
    /// offers only AllOf and AnyOf.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Asset);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    public static Entitas.IMatcher<GameEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AssetLoaded);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    /// <summary>
    /// Blur has its own listener pair further down, GameBlurListener and GameBlurRemovedListener.
    /// All three are independent indices, and this property matches the Blur component itself.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Blur {
        get {
            if (_matcherBlur == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Blur);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBlur = matcher;
            }

            return _matcherBlur;
        }
    }

    public static Entitas.IMatcher<GameEntity> BlurOrder {
        get {
            if (_matcherBlurOrder == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BlurOrder);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBlurOrder = matcher;
            }

            return _matcherBlurOrder;
        }
    }

    /// <summary>
    /// The first read pays the cost of building one matcher. Every later read is just a field load
    /// and a null check.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CarAnalytics {
        get {
            if (_matcherCarAnalytics == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CarAnalytics);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCarAnalytics = matcher;
            }

            return _matcherCarAnalytics;
        }
    }

    /// <summary>
    /// Curve and CurveTime are separate requirements, so an entity with only CurveTime is not
    /// matched here. AllOf(GameMatcher.Curve, GameMatcher.CurveTime) expresses the case where both
    /// are required.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Curve {
        get {
            if (_matcherCurve == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Curve);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCurve = matcher;
            }

            return _matcherCurve;
        }
    }

    public static Entitas.IMatcher<GameEntity> CurveTime {
        get {
            if (_matcherCurveTime == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CurveTime);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCurveTime = matcher;
            }

            return _matcherCurveTime;
        }
    }

    /// <summary>
    /// DelayedState is its own index and has no link to GameState in this class. A matcher on one
    /// of them never matches the other component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DelayedState {
        get {
            if (_matcherDelayedState == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DelayedState);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDelayedState = matcher;
            }

            return _matcherDelayedState;
        }
    }

    /// <summary>
    /// Destroyed is matched like any other component, with no special handling. To keep destroyed
    /// entities out of a group, chain NoneOf onto a matcher built with AllOf below.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Destroyed);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Finished and GameAnyFinishedListener are different indices. Entities marked Finished are not
    /// matched by the listener matcher unless they also carry that listener component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Finished {
        get {
            if (_matcherFinished == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Finished);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFinished = matcher;
            }

            return _matcherFinished;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameAdsResultListener {
        get {
            if (_matcherGameAdsResultListener == null) {
                // The index comes from GameComponentsLookup. If that constant named another
                // component, this matcher would match that other component instead, because
                // nothing here checks the name against the index.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameAdsResultListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameAdsResultListener = matcher;
            }

            return _matcherGameAdsResultListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameAnyFinishedListener {
        get {
            if (_matcherGameAnyFinishedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameAnyFinishedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameAnyFinishedListener = matcher;
            }

            return _matcherGameAnyFinishedListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameAnyPlaceListener {
        get {
            if (_matcherGameAnyPlaceListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameAnyPlaceListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameAnyPlaceListener = matcher;
            }

            return _matcherGameAnyPlaceListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameAnyUiHandlerListener {
        get {
            if (_matcherGameAnyUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameAnyUiHandlerListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameAnyUiHandlerListener = matcher;
            }

            return _matcherGameAnyUiHandlerListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameBlurListener {
        get {
            if (_matcherGameBlurListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameBlurListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameBlurListener = matcher;
            }

            return _matcherGameBlurListener;
        }
    }

    /// <summary>
    /// The removed-listener matcher is built and cached separately from GameBlurListener above.
    /// Reading one leaves the other's field untouched.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameBlurRemovedListener {
        get {
            if (_matcherGameBlurRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameBlurRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameBlurRemovedListener = matcher;
            }

            return _matcherGameBlurRemovedListener;
        }
    }

    /// <summary>
    /// Matches entities that have GameFocus. A combined condition with GamePause or any other
    /// component must be built through the AllOf or AnyOf methods.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameFocus {
        get {
            if (_matcherGameFocus == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameFocus);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameFocus = matcher;
            }

            return _matcherGameFocus;
        }
    }

    /// <summary>
    /// Matches entities that have the GameGameModeListener component. Entities that have GameMode
    /// but lack this index are left out.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameGameModeListener {
        get {
            if (_matcherGameGameModeListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameGameModeListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameGameModeListener = matcher;
            }

            return _matcherGameGameModeListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameHandlerRemovedListener {
        get {
            if (_matcherGameHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameHandlerRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameHandlerRemovedListener = matcher;
            }

            return _matcherGameHandlerRemovedListener;
        }
    }

    /// <summary>
    /// GameMode, GameModeLocked and ActiveGameMode are three separate indices. An entity with
    /// GameMode alone is matched here but not by GameModeLocked or ActiveGameMode.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameMode {
        get {
            if (_matcherGameMode == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameMode);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameMode = matcher;
            }

            return _matcherGameMode;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameModeLocked {
        get {
            if (_matcherGameModeLocked == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameModeLocked);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameModeLocked = matcher;
            }

            return _matcherGameModeLocked;
        }
    }

    /// <summary>
    /// GameModeLockedListener and GameModeLockedRemovedListener below each match only their own
    /// index, not GameModeLocked. An entity with GameModeLocked and no listener is matched only by
    /// GameModeLocked.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameModeLockedListener {
        get {
            if (_matcherGameModeLockedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameModeLockedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameModeLockedListener = matcher;
            }

            return _matcherGameModeLockedListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameModeLockedRemovedListener {
        get {
            if (_matcherGameModeLockedRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameModeLockedRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameModeLockedRemovedListener = matcher;
            }

            return _matcherGameModeLockedRemovedListener;
        }
    }

    /// <summary>
    /// Requires GameNameListener only. The Name property further down is a separate matcher, and
    /// neither requires the other's component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameNameListener {
        get {
            if (_matcherGameNameListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameNameListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameNameListener = matcher;
            }

            return _matcherGameNameListener;
        }
    }

    /// <summary>
    /// GameNotification, GameNotificationQuantity and GameNotificationUpdate are three independent
    /// single-index matchers. An entity with all three components is matched by each property on
    /// its own.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameNotification {
        get {
            if (_matcherGameNotification == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameNotification);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameNotification = matcher;
            }

            return _matcherGameNotification;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameNotificationQuantity {
        get {
            if (_matcherGameNotificationQuantity == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameNotificationQuantity);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameNotificationQuantity = matcher;
            }

            return _matcherGameNotificationQuantity;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameNotificationUpdate {
        get {
            if (_matcherGameNotificationUpdate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameNotificationUpdate);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameNotificationUpdate = matcher;
            }

            return _matcherGameNotificationUpdate;
        }
    }

    /// <summary>
    /// Matches the GameParentListener index. Parent further down uses another index, so holding
    /// Parent alone does not satisfy this matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameParentListener {
        get {
            if (_matcherGameParentListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameParentListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameParentListener = matcher;
            }

            return _matcherGameParentListener;
        }
    }

    /// <summary>
    /// Same lazy build as every other property. GamePause has no listener matcher among these
    /// fields, so this is the only cached matcher that mentions it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GamePause {
        get {
            if (_matcherGamePause == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GamePause);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGamePause = matcher;
            }

            return _matcherGamePause;
        }
    }

    public static Entitas.IMatcher<GameEntity> GamePlayerListener {
        get {
            if (_matcherGamePlayerListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GamePlayerListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGamePlayerListener = matcher;
            }

            return _matcherGamePlayerListener;
        }
    }

    /// <summary>
    /// GameState is matched by its index alone. AnyGameStateListener near the top is a different
    /// index and a different cached instance.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameState {
        get {
            if (_matcherGameState == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameState);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameState = matcher;
            }

            return _matcherGameState;
        }
    }

    /// <summary>
    /// GameTimeRemainingListener and GameTimeRemainingRemovedListener pair with TimeRemaining
    /// further down. All three are distinct indices, so an entity needs each component to be
    /// matched by each matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameTimeRemainingListener {
        get {
            if (_matcherGameTimeRemainingListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameTimeRemainingListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameTimeRemainingListener = matcher;
            }

            return _matcherGameTimeRemainingListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameTimeRemainingRemovedListener {
        get {
            if (_matcherGameTimeRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameTimeRemainingRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameTimeRemainingRemovedListener = matcher;
            }

            return _matcherGameTimeRemainingRemovedListener;
        }
    }

    /// <summary>
    /// TimeScale has a listener pair here, GameTimeScaleListener and GameTimeScaleRemovedListener.
    /// As with the other pairs, reading one property does not build the other.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameTimeScaleListener {
        get {
            if (_matcherGameTimeScaleListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameTimeScaleListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameTimeScaleListener = matcher;
            }

            return _matcherGameTimeScaleListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> GameTimeScaleRemovedListener {
        get {
            if (_matcherGameTimeScaleRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameTimeScaleRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameTimeScaleRemovedListener = matcher;
            }

            return _matcherGameTimeScaleRemovedListener;
        }
    }

    /// <summary>
    /// Requires GameTimeValidationRequestedRemovedListener only, not TimeValidationRequested.
    /// Entities carrying just the requested component are not matched here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameTimeValidationRequestedRemovedListener {
        get {
            if (_matcherGameTimeValidationRequestedRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameTimeValidationRequestedRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameTimeValidationRequestedRemovedListener = matcher;
            }

            return _matcherGameTimeValidationRequestedRemovedListener;
        }
    }

    /// <summary>
    /// Pairs in name with TimeValidationStatus further down, but it matches only its own listener
    /// index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameTimeValidationStatusListener {
        get {
            if (_matcherGameTimeValidationStatusListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameTimeValidationStatusListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameTimeValidationStatusListener = matcher;
            }

            return _matcherGameTimeValidationStatusListener;
        }
    }

    /// <summary>
    /// GameUiHandlerListener and GameAnyUiHandlerListener are separate indices from UiHandler. Each
    /// of the three caches its own matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameUiHandlerListener {
        get {
            if (_matcherGameUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.GameUiHandlerListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameUiHandlerListener = matcher;
            }

            return _matcherGameUiHandlerListener;
        }
    }

    /// <summary>
    /// Handler and UiHandler are different indices. A matcher on Handler does not match an entity
    /// that has UiHandler only.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Handler {
        get {
            if (_matcherHandler == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Handler);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHandler = matcher;
            }

            return _matcherHandler;
        }
    }

    /// <summary>
    /// Matches entities that have Killstreak. The first read builds the matcher and later reads
    /// return the cached one.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Killstreak {
        get {
            if (_matcherKillstreak == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Killstreak);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherKillstreak = matcher;
            }

            return _matcherKillstreak;
        }
    }

    /// <summary>
    /// League is a single-index requirement with no exclusions. An entity holding League plus any
    /// other components is still matched.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> League {
        get {
            if (_matcherLeague == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.League);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLeague = matcher;
            }

            return _matcherLeague;
        }
    }

    /// <summary>
    /// The property type is a matcher, not text. GameMatcher.Name is meant to be passed where a
    /// matcher is expected, such as a context's GetGroup.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Name {
        get {
            if (_matcherName == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Name);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherName = matcher;
            }

            return _matcherName;
        }
    }

    /// <summary>
    /// Matches entities that hold Parent. GameParentListener above is a separate index and does not
    /// need to be present.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Parent);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    public static Entitas.IMatcher<GameEntity> Place {
        get {
            if (_matcherPlace == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Place);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPlace = matcher;
            }

            return _matcherPlace;
        }
    }

    /// <summary>
    /// Player and GamePlayerListener are independent. This property requires only Player.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Player {
        get {
            if (_matcherPlayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Player);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPlayer = matcher;
            }

            return _matcherPlayer;
        }
    }

    /// <summary>
    /// PoolView and View are distinct indices. AnyOf(GameMatcher.PoolView, GameMatcher.View) would
    /// match an entity that has either one.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.PoolView);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    /// <summary>
    /// Matches entities that have RaceResult. The cast and name setup follow the same steps as
    /// every other property.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> RaceResult {
        get {
            if (_matcherRaceResult == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.RaceResult);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRaceResult = matcher;
            }

            return _matcherRaceResult;
        }
    }

    /// <summary>
    /// Session and SessionTime are separate matchers. AllOf(GameMatcher.Session,
    /// GameMatcher.SessionTime) matches only entities with both, and not one that has only Session.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Session {
        get {
            if (_matcherSession == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Session);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSession = matcher;
            }

            return _matcherSession;
        }
    }

    public static Entitas.IMatcher<GameEntity> SessionTime {
        get {
            if (_matcherSessionTime == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SessionTime);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSessionTime = matcher;
            }

            return _matcherSessionTime;
        }
    }

    /// <summary>
    /// TimeRemaining is matched here by its own index. Its listener matchers further up do not
    /// require this component, and this one does not require them.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TimeRemaining {
        get {
            if (_matcherTimeRemaining == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TimeRemaining);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTimeRemaining = matcher;
            }

            return _matcherTimeRemaining;
        }
    }

    /// <summary>
    /// Requires TimeScale only. The cached instance is shared with every caller that reads
    /// GameMatcher.TimeScale.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TimeScale {
        get {
            if (_matcherTimeScale == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TimeScale);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTimeScale = matcher;
            }

            return _matcherTimeScale;
        }
    }

    /// <summary>
    /// TimeToStartGame matches its own index. AnyTimeToStartGameListener near the top is a
    /// different component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TimeToStartGame {
        get {
            if (_matcherTimeToStartGame == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TimeToStartGame);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTimeToStartGame = matcher;
            }

            return _matcherTimeToStartGame;
        }
    }

    /// <summary>
    /// TimeValidationRequested and TimeValidationStatus are two independent single-index matchers.
    /// An entity can be matched by either, both or neither, depending on which components it holds.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TimeValidationRequested {
        get {
            if (_matcherTimeValidationRequested == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TimeValidationRequested);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTimeValidationRequested = matcher;
            }

            return _matcherTimeValidationRequested;
        }
    }

    public static Entitas.IMatcher<GameEntity> TimeValidationStatus {
        get {
            if (_matcherTimeValidationStatus == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TimeValidationStatus);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTimeValidationStatus = matcher;
            }

            return _matcherTimeValidationStatus;
        }
    }

    /// <summary>
    /// TutorialAnnouncer and TutorialAnnouncerListener below are separate indices. Holding the
    /// announcer does not satisfy the listener matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TutorialAnnouncer {
        get {
            if (_matcherTutorialAnnouncer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TutorialAnnouncer);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTutorialAnnouncer = matcher;
            }

            return _matcherTutorialAnnouncer;
        }
    }

    public static Entitas.IMatcher<GameEntity> TutorialAnnouncerListener {
        get {
            if (_matcherTutorialAnnouncerListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TutorialAnnouncerListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTutorialAnnouncerListener = matcher;
            }

            return _matcherTutorialAnnouncerListener;
        }
    }

    /// <summary>
    /// Tutorial and TutorialInfo are built separately. An entity with TutorialInfo only is matched
    /// by TutorialInfo and not by this property.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Tutorial {
        get {
            if (_matcherTutorial == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Tutorial);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTutorial = matcher;
            }

            return _matcherTutorial;
        }
    }

    public static Entitas.IMatcher<GameEntity> TutorialInfo {
        get {
            if (_matcherTutorialInfo == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TutorialInfo);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTutorialInfo = matcher;
            }

            return _matcherTutorialInfo;
        }
    }

    /// <summary>
    /// Matches entities that hold UiHandler. Like every property here, it is built once and then
    /// returned unchanged.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> UiHandler {
        get {
            if (_matcherUiHandler == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.UiHandler);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherUiHandler = matcher;
            }

            return _matcherUiHandler;
        }
    }

    /// <summary>
    /// View is the last single-component matcher. To require it together with others, pass
    /// GameMatcher.View to the AllOf method that takes matchers.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.View);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            // Later reads skip the null branch entirely and return this stored reference.
            return _matcherView;
        }
    }

    /// <summary>
    /// Builds a new matcher that requires every listed component index. Unlike the properties
    /// above, nothing is cached, each call creates its own object, and this method attaches no
    /// componentNames.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params int[] indices) {
        // Passing GameComponentsLookup.Asset and GameComponentsLookup.View yields a matcher that
        // accepts an entity with both components and rejects one that has only View.
        return Entitas.Matcher<GameEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers into one that requires all their components. For example,
    /// AllOf(GameMatcher.Asset, GameMatcher.AssetLoaded) matches an entity holding both and rejects
    /// one holding only Asset.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        return Entitas.Matcher<GameEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Builds a matcher that is satisfied by at least one of the listed indices. It returns the
    /// any-of interface type, not the all-of type returned by the two methods above.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<GameEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Combines matchers so that any one of them suffices. AnyOf(GameMatcher.Blur,
    /// GameMatcher.BlurOrder) matches an entity with Blur alone, BlurOrder alone or both, and
    /// rejects one with neither.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        // The result is not cached, so a caller that needs the same compound condition repeatedly
        // should keep its own reference.
        return Entitas.Matcher<GameEntity>.AnyOf(matchers);
    }
}
