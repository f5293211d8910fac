/// <summary>
/// Builds matchers over Bot entities from BotComponentsLookup indices. The AllOf/AnyOf overloads
/// pass indices or matchers straight to the generic Entitas factory. Each of the eight named
/// properties builds a one-index AllOf matcher on first read and attaches the Bot name table. It
/// then caches that matcher in its static field and returns the same instance from then on.
/// </summary>
public sealed class BotMatcher {

    /// <summary>
    /// AllOf(Handler, TimeScale) builds a matcher over indices 6 and 7 that requires both.
    /// </summary>
    public static Entitas.IAllOfMatcher<BotEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<BotEntity>.AllOf(indices);
    }

    public static Entitas.IAllOfMatcher<BotEntity> AllOf(params Entitas.IMatcher<BotEntity>[] matchers) {
        return Entitas.Matcher<BotEntity>.AllOf(matchers);
    }

    /// <summary>
    /// An entity passes if it holds any listed index; for example, AnyOf(BotPresetProvider,
    /// BotShellProvider) covers 2 and 3.
    /// </summary>
    public static Entitas.IAnyOfMatcher<BotEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<BotEntity>.AnyOf(indices);
    }

    public static Entitas.IAnyOfMatcher<BotEntity> AnyOf(params Entitas.IMatcher<BotEntity>[] matchers) {
        return Entitas.Matcher<BotEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Stays null until BotAction is first read.
    /// </summary>
    static Entitas.IMatcher<BotEntity> _matcherBotAction;

    public static Entitas.IMatcher<BotEntity> BotAction {
        get {
            // The null check makes construction happen once; after that, the getter is a plain
            // field read.
            if (_matcherBotAction == null) {
                // The cast to the concrete matcher is needed to set componentNames, which the
                // returned interface hides.
                var matcher = (Entitas.Matcher<BotEntity>)Entitas.Matcher<BotEntity>.AllOf(BotComponentsLookup.BotAction);
                // Uses the Bot table, whose order matches these indices, so the matcher's
                // description names BotAction rather than 0.
                matcher.componentNames = BotComponentsLookup.componentNames;
                _matcherBotAction = matcher;
            }

            return _matcherBotAction;
        }
    }

    /// <summary>
    /// Cache for index 1, filled on first read like the others.
    /// </summary>
    static Entitas.IMatcher<BotEntity> _matcherBotHandlerRemovedListener;

    public static Entitas.IMatcher<BotEntity> BotHandlerRemovedListener {
        get {
            if (_matcherBotHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<BotEntity>)Entitas.Matcher<BotEntity>.AllOf(BotComponentsLookup.BotHandlerRemovedListener);
                matcher.componentNames = BotComponentsLookup.componentNames;
                _matcherBotHandlerRemovedListener = matcher;
            }

            return _matcherBotHandlerRemovedListener;
        }
    }

    static Entitas.IMatcher<BotEntity> _matcherBotPresetProvider;

    public static Entitas.IMatcher<BotEntity> BotPresetProvider {
        get {
            if (_matcherBotPresetProvider == null) {
                var matcher = (Entitas.Matcher<BotEntity>)Entitas.Matcher<BotEntity>.AllOf(BotComponentsLookup.BotPresetProvider);
                matcher.componentNames = BotComponentsLookup.componentNames;
                _matcherBotPresetProvider = matcher;
            }

            return _matcherBotPresetProvider;
        }
    }

    static Entitas.IMatcher<BotEntity> _matcherBotShellProvider;

    public static Entitas.IMatcher<BotEntity> BotShellProvider {
        get {
            if (_matcherBotShellProvider == null) {
                var matcher = (Entitas.Matcher<BotEntity>)Entitas.Matcher<BotEntity>.AllOf(BotComponentsLookup.BotShellProvider);
                matcher.componentNames = BotComponentsLookup.componentNames;
                _matcherBotShellProvider = matcher;
            }

            return _matcherBotShellProvider;
        }
    }

    static Entitas.IMatcher<BotEntity> _matcherBotTimeScaleListener;

    public static Entitas.IMatcher<BotEntity> BotTimeScaleListener {
        get {
            // Index 4. Merging it with the removed-listener matcher at index 5 through
            // AnyOf(matchers) yields a matcher over 4 and 5.
            if (_matcherBotTimeScaleListener == null) {
                var matcher = (Entitas.Matcher<BotEntity>)Entitas.Matcher<BotEntity>.AllOf(BotComponentsLookup.BotTimeScaleListener);
                matcher.componentNames = BotComponentsLookup.componentNames;
                _matcherBotTimeScaleListener = matcher;
            }

            return _matcherBotTimeScaleListener;
        }
    }

    static Entitas.IMatcher<BotEntity> _matcherBotTimeScaleRemovedListener;

    public static Entitas.IMatcher<BotEntity> BotTimeScaleRemovedListener {
        get {
            if (_matcherBotTimeScaleRemovedListener == null) {
                var matcher = (Entitas.Matcher<BotEntity>)Entitas.Matcher<BotEntity>.AllOf(BotComponentsLookup.BotTimeScaleRemovedListener);
                matcher.componentNames = BotComponentsLookup.componentNames;
                _matcherBotTimeScaleRemovedListener = matcher;
            }

            return _matcherBotTimeScaleRemovedListener;
        }
    }

    static Entitas.IMatcher<BotEntity> _matcherHandler;

    public static Entitas.IMatcher<BotEntity> Handler {
        get {
            // Index 6, the Bot context's Handler, which is separate from CameraHandler with its
            // own index in CameraComponentsLookup.
            if (_matcherHandler == null) {
                var matcher = (Entitas.Matcher<BotEntity>)Entitas.Matcher<BotEntity>.AllOf(BotComponentsLookup.Handler);
                matcher.componentNames = BotComponentsLookup.componentNames;
                _matcherHandler = matcher;
            }

            return _matcherHandler;
        }
    }

    static Entitas.IMatcher<BotEntity> _matcherTimeScale;

    public static Entitas.IMatcher<BotEntity> TimeScale {
        get {
            // Index 7, the highest Bot index, one below TotalComponents.
            if (_matcherTimeScale == null) {
                var matcher = (Entitas.Matcher<BotEntity>)Entitas.Matcher<BotEntity>.AllOf(BotComponentsLookup.TimeScale);
                matcher.componentNames = BotComponentsLookup.componentNames;
                _matcherTimeScale = matcher;
            }

            return _matcherTimeScale;
        }
    }
}
