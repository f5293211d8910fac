/// <summary>
/// Builds matchers that select Analytics entities by the components they hold. The four static
/// AllOf/AnyOf overloads pass their arguments straight to the generic Entitas matcher factory. Each
/// named property returns a single-component AllOf matcher built from the matching
/// AnalyticsComponentsLookup index. That matcher is created on first read, given the lookup's name
/// table, stored in its static field and returned unchanged on every later read.
/// </summary>
public sealed class AnalyticsMatcher {

    /// <summary>
    /// Requires every listed component index to be present. The indices are
    /// AnalyticsComponentsLookup constants, so AllOf(TimeRemaining, View) uses 10 and 11.
    /// </summary>
    public static Entitas.IAllOfMatcher<AnalyticsEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<AnalyticsEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers, such as the cached properties below, into one that requires all
    /// of their indices.
    /// </summary>
    public static Entitas.IAllOfMatcher<AnalyticsEntity> AllOf(params Entitas.IMatcher<AnalyticsEntity>[] matchers) {
        return Entitas.Matcher<AnalyticsEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches an entity holding at least one of the listed indices; AnyOf(FirebaseEvent,
    /// FirebaseScreen) passes 6 and 7.
    /// </summary>
    public static Entitas.IAnyOfMatcher<AnalyticsEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<AnalyticsEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Same as the index overload, but it takes its indices from the given matchers.
    /// </summary>
    public static Entitas.IAnyOfMatcher<AnalyticsEntity> AnyOf(params Entitas.IMatcher<AnalyticsEntity>[] matchers) {
        return Entitas.Matcher<AnalyticsEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Null until the AnalyticsTimeRemainingListener property is first read; afterwards it holds
    /// the cached matcher.
    /// </summary>
    static Entitas.IMatcher<AnalyticsEntity> _matcherAnalyticsTimeRemainingListener;

    public static Entitas.IMatcher<AnalyticsEntity> AnalyticsTimeRemainingListener {
        get {
            // Builds only when the cache is empty, so repeated reads hand back the same instance
            // rather than a new matcher each time.
            if (_matcherAnalyticsTimeRemainingListener == null) {
                // The cast to the concrete Matcher type is needed to reach its componentNames
                // field, which the IMatcher interface returned by AllOf does not expose.
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.AnalyticsTimeRemainingListener);
                // Supplies the names so the matcher's text form lists component names instead of
                // bare indices. It must be this context's table, because a name is picked by its
                // position.
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                // Cached only after its names are set.
                _matcherAnalyticsTimeRemainingListener = matcher;
            }

            return _matcherAnalyticsTimeRemainingListener;
        }
    }

    /// <summary>
    /// Cache for the matcher of index 1, filled by the getter below on first read.
    /// </summary>
    static Entitas.IMatcher<AnalyticsEntity> _matcherAnalyticsTimeRemainingRemovedListener;

    public static Entitas.IMatcher<AnalyticsEntity> AnalyticsTimeRemainingRemovedListener {
        get {
            if (_matcherAnalyticsTimeRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.AnalyticsTimeRemainingRemovedListener);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherAnalyticsTimeRemainingRemovedListener = matcher;
            }

            return _matcherAnalyticsTimeRemainingRemovedListener;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherAppsflyerEvent;

    /// <summary>
    /// Matches entities holding index 2. The name array set on it is a reference to the shared
    /// Analytics array, not a separate copy.
    /// </summary>
    public static Entitas.IMatcher<AnalyticsEntity> AppsflyerEvent {
        get {
            if (_matcherAppsflyerEvent == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.AppsflyerEvent);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherAppsflyerEvent = matcher;
            }

            return _matcherAppsflyerEvent;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherBossActivationType;

    public static Entitas.IMatcher<AnalyticsEntity> BossActivationType {
        get {
            if (_matcherBossActivationType == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.BossActivationType);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherBossActivationType = matcher;
            }

            return _matcherBossActivationType;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherDelayedEvent;

    public static Entitas.IMatcher<AnalyticsEntity> DelayedEvent {
        get {
            if (_matcherDelayedEvent == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.DelayedEvent);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherDelayedEvent = matcher;
            }

            return _matcherDelayedEvent;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherDestroyed;

    /// <summary>
    /// Uses index 5 here, while the camera context's Destroyed is 10, so component indices are not
    /// shared across contexts.
    /// </summary>
    public static Entitas.IMatcher<AnalyticsEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.Destroyed);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherFirebaseEvent;

    /// <summary>
    /// Index 6. AnyOf(FirebaseEvent, FirebaseScreen) built from these matchers matches an entity
    /// holding either component.
    /// </summary>
    public static Entitas.IMatcher<AnalyticsEntity> FirebaseEvent {
        get {
            if (_matcherFirebaseEvent == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.FirebaseEvent);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherFirebaseEvent = matcher;
            }

            return _matcherFirebaseEvent;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherFirebaseScreen;

    public static Entitas.IMatcher<AnalyticsEntity> FirebaseScreen {
        get {
            if (_matcherFirebaseScreen == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.FirebaseScreen);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherFirebaseScreen = matcher;
            }

            return _matcherFirebaseScreen;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherFirebaseUserProperty;

    public static Entitas.IMatcher<AnalyticsEntity> FirebaseUserProperty {
        get {
            if (_matcherFirebaseUserProperty == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.FirebaseUserProperty);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherFirebaseUserProperty = matcher;
            }

            return _matcherFirebaseUserProperty;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherLeagueTypeEnter;

    public static Entitas.IMatcher<AnalyticsEntity> LeagueTypeEnter {
        get {
            if (_matcherLeagueTypeEnter == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.LeagueTypeEnter);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherLeagueTypeEnter = matcher;
            }

            return _matcherLeagueTypeEnter;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherTimeRemaining;

    /// <summary>
    /// Index 10. Combine it with AnalyticsTimeRemainingListener through AllOf(matchers) to find
    /// entities that hold both.
    /// </summary>
    public static Entitas.IMatcher<AnalyticsEntity> TimeRemaining {
        get {
            if (_matcherTimeRemaining == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.TimeRemaining);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherTimeRemaining = matcher;
            }

            return _matcherTimeRemaining;
        }
    }

    static Entitas.IMatcher<AnalyticsEntity> _matcherView;

    /// <summary>
    /// Index 11, the last of the twelve Analytics matchers, one for each constant in
    /// AnalyticsComponentsLookup.
    /// </summary>
    public static Entitas.IMatcher<AnalyticsEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<AnalyticsEntity>)Entitas.Matcher<AnalyticsEntity>.AllOf(AnalyticsComponentsLookup.View);
                matcher.componentNames = AnalyticsComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }
}
