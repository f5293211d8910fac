/// <summary>
/// Hands out one cached Entitas matcher per Ua component, each matching entities that carry that
/// component's index from UaComponentsLookup. Each property builds its matcher on first read,
/// attaches the name table so the matcher prints names rather than bare numbers, stores it in its
/// static field and returns that same instance afterwards. UaContext reads UaSettings and
/// UaTimeOffset here to find its flag entities, while the AllOf and AnyOf helpers build new,
/// uncached matchers from indices or other matchers.
/// </summary>
public sealed class UaMatcher {

    /// <summary>
    /// Null until ActualInteger is first read, after which it holds the one matcher that property
    /// returns.
    /// </summary>
    static Entitas.IMatcher<UaEntity> _matcherActualInteger;

    public static Entitas.IMatcher<UaEntity> ActualInteger {
        get {
            // Only the first read builds the matcher; later reads go straight to the return, so
            // repeated lookups such as GetGroup calls do not allocate a new matcher.
            if (_matcherActualInteger == null) {
                // AllOf with the single index 0 matches any entity that has the ActualInteger
                // component, whatever else it carries; the cast to the concrete Matcher<UaEntity>
                // is what gives access to componentNames on the next line.
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.ActualInteger);
                // Lets the matcher's text form show "ActualInteger" instead of the index 0, which
                // makes group and error output readable.
                matcher.componentNames = UaComponentsLookup.componentNames;
                // Stored only after the names are attached, so later reads return the named
                // matcher.
                _matcherActualInteger = matcher;
            }

            return _matcherActualInteger;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherAnnouncersDisabled;

    /// <summary>
    /// Index 1 begins a run of three related components: the flag at 1, its listener at 2 and its
    /// removed-listener at 3, each with a matcher of its own.
    /// </summary>
    public static Entitas.IMatcher<UaEntity> AnnouncersDisabled {
        get {
            if (_matcherAnnouncersDisabled == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.AnnouncersDisabled);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherAnnouncersDisabled = matcher;
            }

            return _matcherAnnouncersDisabled;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherAnnouncersDisabledListener;

    /// <summary>
    /// Matches entities with index 2; an entity that has both the flag and this listener still
    /// matches, since AllOf ignores components it does not list.
    /// </summary>
    public static Entitas.IMatcher<UaEntity> AnnouncersDisabledListener {
        get {
            if (_matcherAnnouncersDisabledListener == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.AnnouncersDisabledListener);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherAnnouncersDisabledListener = matcher;
            }

            return _matcherAnnouncersDisabledListener;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherAnnouncersDisabledRemovedListener;

    /// <summary>
    /// Index 3, kept apart from the listener matcher at 2, so a group built on it holds only
    /// entities that have the removed-listener component.
    /// </summary>
    public static Entitas.IMatcher<UaEntity> AnnouncersDisabledRemovedListener {
        get {
            if (_matcherAnnouncersDisabledRemovedListener == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.AnnouncersDisabledRemovedListener);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherAnnouncersDisabledRemovedListener = matcher;
            }

            return _matcherAnnouncersDisabledRemovedListener;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherCarUiDisabled;

    /// <summary>
    /// Index 4 opens the CarUiDisabled run, laid out like the announcer run: flag at 4, listener at
    /// 5, removed-listener at 6.
    /// </summary>
    public static Entitas.IMatcher<UaEntity> CarUiDisabled {
        get {
            if (_matcherCarUiDisabled == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.CarUiDisabled);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherCarUiDisabled = matcher;
            }

            return _matcherCarUiDisabled;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherCarUiDisabledListener;

    public static Entitas.IMatcher<UaEntity> CarUiDisabledListener {
        get {
            if (_matcherCarUiDisabledListener == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.CarUiDisabledListener);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherCarUiDisabledListener = matcher;
            }

            return _matcherCarUiDisabledListener;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherCarUiDisabledRemovedListener;

    public static Entitas.IMatcher<UaEntity> CarUiDisabledRemovedListener {
        get {
            if (_matcherCarUiDisabledRemovedListener == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.CarUiDisabledRemovedListener);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherCarUiDisabledRemovedListener = matcher;
            }

            return _matcherCarUiDisabledRemovedListener;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherHangarLeftUiDisabled;

    /// <summary>
    /// Index 7; HangarLeftUiDisabled follows the same three-slot layout at 7, 8 and 9.
    /// </summary>
    public static Entitas.IMatcher<UaEntity> HangarLeftUiDisabled {
        get {
            if (_matcherHangarLeftUiDisabled == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.HangarLeftUiDisabled);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherHangarLeftUiDisabled = matcher;
            }

            return _matcherHangarLeftUiDisabled;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherHangarLeftUiDisabledListener;

    public static Entitas.IMatcher<UaEntity> HangarLeftUiDisabledListener {
        get {
            if (_matcherHangarLeftUiDisabledListener == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.HangarLeftUiDisabledListener);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherHangarLeftUiDisabledListener = matcher;
            }

            return _matcherHangarLeftUiDisabledListener;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherHangarLeftUiDisabledRemovedListener;

    public static Entitas.IMatcher<UaEntity> HangarLeftUiDisabledRemovedListener {
        get {
            if (_matcherHangarLeftUiDisabledRemovedListener == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.HangarLeftUiDisabledRemovedListener);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherHangarLeftUiDisabledRemovedListener = matcher;
            }

            return _matcherHangarLeftUiDisabledRemovedListener;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherIngameUiDisabled;

    /// <summary>
    /// Index 10; IngameUiDisabled and its two listener components take 10, 11 and 12, the last of
    /// the three-slot runs.
    /// </summary>
    public static Entitas.IMatcher<UaEntity> IngameUiDisabled {
        get {
            if (_matcherIngameUiDisabled == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.IngameUiDisabled);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherIngameUiDisabled = matcher;
            }

            return _matcherIngameUiDisabled;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherIngameUiDisabledListener;

    public static Entitas.IMatcher<UaEntity> IngameUiDisabledListener {
        get {
            if (_matcherIngameUiDisabledListener == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.IngameUiDisabledListener);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherIngameUiDisabledListener = matcher;
            }

            return _matcherIngameUiDisabledListener;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherIngameUiDisabledRemovedListener;

    public static Entitas.IMatcher<UaEntity> IngameUiDisabledRemovedListener {
        get {
            if (_matcherIngameUiDisabledRemovedListener == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.IngameUiDisabledRemovedListener);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherIngameUiDisabledRemovedListener = matcher;
            }

            return _matcherIngameUiDisabledRemovedListener;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherInteger;

    /// <summary>
    /// Index 13, separate from ActualInteger at 0; each has its own matcher, so a group for one
    /// does not include entities that carry only the other.
    /// </summary>
    public static Entitas.IMatcher<UaEntity> Integer {
        get {
            if (_matcherInteger == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.Integer);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherInteger = matcher;
            }

            return _matcherInteger;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherUaAnyActualIntegerListener;

    /// <summary>
    /// Index 14 matches entities holding the UaAnyActualIntegerListener component, whether or not
    /// they also hold ActualInteger.
    /// </summary>
    public static Entitas.IMatcher<UaEntity> UaAnyActualIntegerListener {
        get {
            if (_matcherUaAnyActualIntegerListener == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.UaAnyActualIntegerListener);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherUaAnyActualIntegerListener = matcher;
            }

            return _matcherUaAnyActualIntegerListener;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherUaAnyIntegerListener;

    /// <summary>
    /// Index 15; like the other matchers here it tests a single index, so AnyOf is the helper for
    /// catching entities that have either of two listeners.
    /// </summary>
    public static Entitas.IMatcher<UaEntity> UaAnyIntegerListener {
        get {
            if (_matcherUaAnyIntegerListener == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.UaAnyIntegerListener);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherUaAnyIntegerListener = matcher;
            }

            return _matcherUaAnyIntegerListener;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherUaIntegerListener;

    public static Entitas.IMatcher<UaEntity> UaIntegerListener {
        get {
            if (_matcherUaIntegerListener == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.UaIntegerListener);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherUaIntegerListener = matcher;
            }

            return _matcherUaIntegerListener;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherUaSettings;

    /// <summary>
    /// Index 17; UaContext passes this matcher to GetGroup to find its settings entity, and reusing
    /// the cached instance means that lookup builds no new matcher.
    /// </summary>
    public static Entitas.IMatcher<UaEntity> UaSettings {
        get {
            if (_matcherUaSettings == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.UaSettings);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherUaSettings = matcher;
            }

            return _matcherUaSettings;
        }
    }

    static Entitas.IMatcher<UaEntity> _matcherUaTimeOffset;

    /// <summary>
    /// Index 18, the highest slot; UaContext uses it the same way for its time-offset entity.
    /// </summary>
    public static Entitas.IMatcher<UaEntity> UaTimeOffset {
        get {
            if (_matcherUaTimeOffset == null) {
                var matcher = (Entitas.Matcher<UaEntity>)Entitas.Matcher<UaEntity>.AllOf(UaComponentsLookup.UaTimeOffset);
                matcher.componentNames = UaComponentsLookup.componentNames;
                _matcherUaTimeOffset = matcher;
            }

            return _matcherUaTimeOffset;
        }
    }

    /// <summary>
    /// Builds a new all-of matcher from raw lookup indices on each call; for example
    /// AllOf(UaComponentsLookup.UaSettings, UaComponentsLookup.UaTimeOffset) matches only entities
    /// holding both 17 and 18. The result is not cached here.
    /// </summary>
    public static Entitas.IAllOfMatcher<UaEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<UaEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers into one all-of matcher, so AllOf(UaMatcher.Integer,
    /// UaMatcher.UaIntegerListener) requires both index 13 and index 16.
    /// </summary>
    public static Entitas.IAllOfMatcher<UaEntity> AllOf(params Entitas.IMatcher<UaEntity>[] matchers) {
        return Entitas.Matcher<UaEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Builds an any-of matcher from raw indices: AnyOf(UaComponentsLookup.CarUiDisabled,
    /// UaComponentsLookup.IngameUiDisabled) matches an entity holding 4, 10 or both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<UaEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<UaEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Any-of form over existing matchers; AnyOf(UaMatcher.UaSettings, UaMatcher.UaTimeOffset)
    /// matches an entity holding either flag.
    /// </summary>
    public static Entitas.IAnyOfMatcher<UaEntity> AnyOf(params Entitas.IMatcher<UaEntity>[] matchers) {
        return Entitas.Matcher<UaEntity>.AnyOf(matchers);
    }
}
