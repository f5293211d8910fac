/// <summary>
/// Hands out matchers over Emitter entities: one lazily built, cached matcher per component index
/// from EmitterComponentsLookup, plus helpers that build combined AllOf and AnyOf matchers on
/// demand. Each cached property checks its private static field and, on first access, builds a
/// single-index AllOf matcher and attaches the shared name table. It then stores that matcher and
/// returns the same instance afterwards. The fields are static, so every caller shares the cache
/// for the lifetime of the type. The combining helpers forward straight to Entitas and keep
/// nothing.
/// </summary>
public sealed class EmitterMatcher {

    /// <summary>
    /// Backing fields for the cached properties, one per component index; each starts null and is
    /// set once, on the first read of its property.
    /// </summary>
    static Entitas.IMatcher<EmitterEntity> _matcherAbilityRootEmitter;
    static Entitas.IMatcher<EmitterEntity> _matcherAsset;
    static Entitas.IMatcher<EmitterEntity> _matcherAssetLoaded;
    static Entitas.IMatcher<EmitterEntity> _matcherDestroyed;
    static Entitas.IMatcher<EmitterEntity> _matcherEmitter;
    static Entitas.IMatcher<EmitterEntity> _matcherEmitterHandlerRemovedListener;
    static Entitas.IMatcher<EmitterEntity> _matcherEmitterParentListener;
    static Entitas.IMatcher<EmitterEntity> _matcherEmitterPositionListener;
    static Entitas.IMatcher<EmitterEntity> _matcherEmitterShake;
    static Entitas.IMatcher<EmitterEntity> _matcherEmitterShakeListener;
    static Entitas.IMatcher<EmitterEntity> _matcherHandler;
    static Entitas.IMatcher<EmitterEntity> _matcherParent;
    static Entitas.IMatcher<EmitterEntity> _matcherPoolView;
    static Entitas.IMatcher<EmitterEntity> _matcherPosition;
    static Entitas.IMatcher<EmitterEntity> _matcherView;

    /// <summary>
    /// Matches any Emitter entity that has component index 0, whatever other components it carries.
    /// </summary>
    public static Entitas.IMatcher<EmitterEntity> AbilityRootEmitter {
        get {
            // Null means the matcher is not built yet; after the first call this check skips
            // construction and returns the stored matcher.
            if (_matcherAbilityRootEmitter == null) {
                // AllOf with one index matches entities that hold that single component. The cast
                // to the concrete Matcher type is needed because the returned interface does not
                // expose componentNames.
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.AbilityRootEmitter);
                // Shares the lookup's name array by reference, so index 0 can be reported as
                // AbilityRootEmitter when Entitas prints the matcher.
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                // Stored only after the name table is attached, so a cached matcher carries its
                // names from the start.
                _matcherAbilityRootEmitter = matcher;
            }

            return _matcherAbilityRootEmitter;
        }
    }

    public static Entitas.IMatcher<EmitterEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.Asset);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    /// <summary>
    /// Index 2. AssetLoaded and Asset are separate slots, so an entity with only Asset (index 1)
    /// does not match this one.
    /// </summary>
    public static Entitas.IMatcher<EmitterEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.AssetLoaded);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    public static Entitas.IMatcher<EmitterEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.Destroyed);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Index 4, the Emitter component itself.
    /// </summary>
    public static Entitas.IMatcher<EmitterEntity> Emitter {
        get {
            if (_matcherEmitter == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.Emitter);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherEmitter = matcher;
            }

            return _matcherEmitter;
        }
    }

    public static Entitas.IMatcher<EmitterEntity> EmitterHandlerRemovedListener {
        get {
            if (_matcherEmitterHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.EmitterHandlerRemovedListener);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherEmitterHandlerRemovedListener = matcher;
            }

            return _matcherEmitterHandlerRemovedListener;
        }
    }

    public static Entitas.IMatcher<EmitterEntity> EmitterParentListener {
        get {
            if (_matcherEmitterParentListener == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.EmitterParentListener);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherEmitterParentListener = matcher;
            }

            return _matcherEmitterParentListener;
        }
    }

    public static Entitas.IMatcher<EmitterEntity> EmitterPositionListener {
        get {
            if (_matcherEmitterPositionListener == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.EmitterPositionListener);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherEmitterPositionListener = matcher;
            }

            return _matcherEmitterPositionListener;
        }
    }

    /// <summary>
    /// Index 8 for the shake data, distinct from EmitterShakeListener at index 9.
    /// </summary>
    public static Entitas.IMatcher<EmitterEntity> EmitterShake {
        get {
            if (_matcherEmitterShake == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.EmitterShake);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherEmitterShake = matcher;
            }

            return _matcherEmitterShake;
        }
    }

    public static Entitas.IMatcher<EmitterEntity> EmitterShakeListener {
        get {
            if (_matcherEmitterShakeListener == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.EmitterShakeListener);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherEmitterShakeListener = matcher;
            }

            return _matcherEmitterShakeListener;
        }
    }

    public static Entitas.IMatcher<EmitterEntity> Handler {
        get {
            if (_matcherHandler == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.Handler);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherHandler = matcher;
            }

            return _matcherHandler;
        }
    }

    public static Entitas.IMatcher<EmitterEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.Parent);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    public static Entitas.IMatcher<EmitterEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.PoolView);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    /// <summary>
    /// Index 13; matches entities holding PositionComponent.
    /// </summary>
    public static Entitas.IMatcher<EmitterEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.Position);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    /// <summary>
    /// Index 14, the last slot, so this is the final cached matcher.
    /// </summary>
    public static Entitas.IMatcher<EmitterEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<EmitterEntity>)Entitas.Matcher<EmitterEntity>.AllOf(EmitterComponentsLookup.View);
                matcher.componentNames = EmitterComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Builds a new matcher on each call from raw indices. For example,
    /// AllOf(EmitterComponentsLookup.Emitter, EmitterComponentsLookup.Position) matches entities
    /// holding both 4 and 13. Unlike the properties, nothing is cached and no name table is
    /// attached here.
    /// </summary>
    public static Entitas.IAllOfMatcher<EmitterEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<EmitterEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers, such as EmitterMatcher.Emitter and EmitterMatcher.Position, into
    /// one that needs every component they cover.
    /// </summary>
    public static Entitas.IAllOfMatcher<EmitterEntity> AllOf(params Entitas.IMatcher<EmitterEntity>[] matchers) {
        return Entitas.Matcher<EmitterEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities holding at least one of the given indices, so AnyOf(8, 9) accepts an entity
    /// with EmitterShake, EmitterShakeListener or both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<EmitterEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<EmitterEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher-based form of AnyOf, taking the cached properties instead of raw indices.
    /// </summary>
    public static Entitas.IAnyOfMatcher<EmitterEntity> AnyOf(params Entitas.IMatcher<EmitterEntity>[] matchers) {
        return Entitas.Matcher<EmitterEntity>.AnyOf(matchers);
    }
}
