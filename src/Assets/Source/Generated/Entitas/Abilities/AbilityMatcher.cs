/*
 * Builds and caches Entitas matchers for AbilityEntity: one per component index listed in
 * AbilityComponentsLookup, plus four pass-through factories for composite AllOf and AnyOf
 * matchers. Each named property follows the same lazy path. On its first read it creates a
 * single-index AllOf matcher, casts it to the concrete Matcher<AbilityEntity>, attaches
 * AbilityComponentsLookup.componentNames, stores it in a static field, and returns that same
 * instance on every later read. The static fields are the only state; they are shared by every
 * caller in the process and nothing in the class resets them. Because each cached matcher already
 * carries component names, composites built from them through the matcher overloads keep readable
 * names.
 */
using Entitas;

/// <summary>
/// Holds no instance state; every member is static, so callers read AbilityMatcher.Position and
/// similar directly. Each property reads one index constant from AbilityComponentsLookup and that
/// class's componentNames array, so adding a component means adding a matching constant there and a
/// field-plus-property pair here.
/// </summary>
public sealed class AbilityMatcher {

    /// <summary>
    /// Forwards to Entitas, which drops duplicate indices and sorts the rest. AllOf(7, 3, 3) and
    /// AllOf(3, 7) therefore describe the same set {3, 7}, and an entity matches only when it has
    /// both. The indices should be AbilityComponentsLookup constants. The result carries no
    /// componentNames, so its text form shows numbers. The returned IAllOfMatcher can be narrowed
    /// further with AnyOf or NoneOf.
    /// </summary>
    public static Entitas.IAllOfMatcher<AbilityEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<AbilityEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges the indices of the given matchers into one all-of set. Entitas expects each argument
    /// to hold exactly one index, which every property in this class satisfies, and takes component
    /// names from the arguments. AllOf(AbilityMatcher.Position, AbilityMatcher.Speed) thus matches
    /// entities having both components and prints both names.
    /// </summary>
    public static Entitas.IAllOfMatcher<AbilityEntity> AllOf(params Entitas.IMatcher<AbilityEntity>[] matchers) {
        return Entitas.Matcher<AbilityEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches an entity that has at least one of the listed indices. With AnyOf(2, 9), an entity
    /// holding only index 9 matches, while one holding neither does not. Duplicates are dropped
    /// before matching, and, like the int overload of AllOf, the result carries no componentNames.
    /// </summary>
    public static Entitas.IAnyOfMatcher<AbilityEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<AbilityEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Same merge as the matcher overload of AllOf, but with any-of semantics.
    /// AnyOf(AbilityMatcher.RocketElement, AbilityMatcher.MineElement) selects entities having
    /// either component. Arguments taken from the properties below bring their component names
    /// along.
    /// </summary>
    public static Entitas.IAnyOfMatcher<AbilityEntity> AnyOf(params Entitas.IMatcher<AbilityEntity>[] matchers) {
        return Entitas.Matcher<AbilityEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Cache for the matcher returned by AbilityAbilityHandlerRemovedListener; null until the first
    /// read. Being static, it gives every caller in the process one shared instance. Each field
    /// below plays the same role for the property that follows it.
    /// </summary>
    static Entitas.IMatcher<AbilityEntity> _matcherAbilityAbilityHandlerRemovedListener;

    /// <summary>
    /// Matches entities that have the AbilityAbilityHandlerRemovedListener index. Two reads return
    /// the same reference, so repeated use in systems or groups does not allocate a new matcher
    /// each time.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityAbilityHandlerRemovedListener {
        get {
            // Null only before the first read; once the field is set, this branch is skipped for
            // the rest of the process.
            if (_matcherAbilityAbilityHandlerRemovedListener == null) {
                // Matcher<AbilityEntity>.AllOf returns the IAllOfMatcher interface. The cast to
                // the concrete class is needed because componentNames is a member of
                // Matcher<AbilityEntity>, not of the interface.
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityAbilityHandlerRemovedListener);
                // Attaches the lookup's name array so the matcher's text form shows component
                // names instead of bare indices, and so composites built from it through the
                // matcher overloads inherit the names.
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                // Stored only after the names are attached, so a later read never receives a
                // cached matcher without them.
                _matcherAbilityAbilityHandlerRemovedListener = matcher;
            }

            // Every read after the first returns this stored instance without rebuilding it.
            return _matcherAbilityAbilityHandlerRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityAbilityTargetListener;

    /// <summary>
    /// Matches entities carrying the AbilityAbilityTargetListener index. That index differs from
    /// AbilityTarget's, so an entity holding only AbilityTarget is not matched here, whereas
    /// AnyOf(AbilityMatcher.AbilityTarget, AbilityMatcher.AbilityAbilityTargetListener) would match
    /// either.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityAbilityTargetListener {
        get {
            if (_matcherAbilityAbilityTargetListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityAbilityTargetListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityAbilityTargetListener = matcher;
            }

            return _matcherAbilityAbilityTargetListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityAnyCardListener;

    /// <summary>
    /// Single-index matcher on AbilityAnyCardListener, built on the first read and kept in
    /// _matcherAbilityAnyCardListener. Combined as AllOf(AbilityMatcher.Card,
    /// AbilityMatcher.AbilityAnyCardListener), it requires an entity to have both indices.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityAnyCardListener {
        get {
            if (_matcherAbilityAnyCardListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityAnyCardListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityAnyCardListener = matcher;
            }

            return _matcherAbilityAnyCardListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityAnyCardRemovedListener;

    /// <summary>
    /// Matches on the AbilityAnyCardRemovedListener index alone. An entity with only
    /// AbilityAnyCardListener does not match, because the two lookup constants are separate
    /// indices.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityAnyCardRemovedListener {
        get {
            if (_matcherAbilityAnyCardRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityAnyCardRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityAnyCardRemovedListener = matcher;
            }

            return _matcherAbilityAnyCardRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityAnyTargetListener;

    /// <summary>
    /// Lazily built matcher for the AbilityAnyTargetListener index. The cast and the name
    /// assignment happen once; later reads skip the branch and return the stored instance.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityAnyTargetListener {
        get {
            if (_matcherAbilityAnyTargetListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityAnyTargetListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityAnyTargetListener = matcher;
            }

            return _matcherAbilityAnyTargetListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityAnyTargetRemovedListener;

    /// <summary>
    /// Matches entities holding AbilityAnyTargetRemovedListener. Passing it together with
    /// AbilityAnyTargetListener to the AnyOf matcher overload yields a two-index any-of matcher
    /// whose text lists both names.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityAnyTargetRemovedListener {
        get {
            if (_matcherAbilityAnyTargetRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityAnyTargetRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityAnyTargetRemovedListener = matcher;
            }

            return _matcherAbilityAnyTargetRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityGhostListener;

    /// <summary>
    /// Cached matcher for AbilityGhostListener. It does not match entities that hold only the Ghost
    /// component, which has its own index and property further down.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityGhostListener {
        get {
            if (_matcherAbilityGhostListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityGhostListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityGhostListener = matcher;
            }

            return _matcherAbilityGhostListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityGhostRemovedListener;

    /// <summary>
    /// Matches the AbilityGhostRemovedListener index. The lookup's componentNames field is read
    /// only at the first build; the cached matcher keeps the array reference it received then.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityGhostRemovedListener {
        get {
            if (_matcherAbilityGhostRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityGhostRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityGhostRemovedListener = matcher;
            }

            return _matcherAbilityGhostRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityHandler;

    /// <summary>
    /// Matches entities with the AbilityHandler index. It is distinct from Handler and from
    /// AbilityHandlerRemovedListener, each of which has its own lookup constant and cached matcher
    /// in this class.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityHandler {
        get {
            if (_matcherAbilityHandler == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityHandler);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityHandler = matcher;
            }

            return _matcherAbilityHandler;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityHandlerRemovedListener;

    /// <summary>
    /// Single-index matcher for AbilityHandlerRemovedListener. It differs from
    /// AbilityAbilityHandlerRemovedListener at the top of the class, which reads a different lookup
    /// constant and matches a different set.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityHandlerRemovedListener {
        get {
            if (_matcherAbilityHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityHandlerRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityHandlerRemovedListener = matcher;
            }

            return _matcherAbilityHandlerRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityHitListener;

    /// <summary>
    /// Matches the AbilityHitListener index. AllOf(AbilityMatcher.Hit,
    /// AbilityMatcher.AbilityHitListener) would require both, while this property alone ignores
    /// whether Hit is present.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityHitListener {
        get {
            if (_matcherAbilityHitListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityHitListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityHitListener = matcher;
            }

            return _matcherAbilityHitListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityLevelListener;

    /// <summary>
    /// Cached on first read in _matcherAbilityLevelListener. An entity that has Level but not
    /// AbilityLevelListener is not matched by this property.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityLevelListener {
        get {
            if (_matcherAbilityLevelListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityLevelListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityLevelListener = matcher;
            }

            return _matcherAbilityLevelListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityLevelRemovedListener;

    /// <summary>
    /// Matches AbilityLevelRemovedListener. Because componentNames is attached before caching,
    /// printing this matcher shows the entry of AbilityComponentsLookup.componentNames at that
    /// index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityLevelRemovedListener {
        get {
            if (_matcherAbilityLevelRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityLevelRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityLevelRemovedListener = matcher;
            }

            return _matcherAbilityLevelRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityParentListener;

    /// <summary>
    /// Lazily created matcher for AbilityParentListener. Pair it with Parent through the AllOf
    /// matcher overload to require both indices on the same entity.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityParentListener {
        get {
            if (_matcherAbilityParentListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityParentListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityParentListener = matcher;
            }

            return _matcherAbilityParentListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityPointTargetListener;

    /// <summary>
    /// Matches entities that have AbilityPointTargetListener. The PointTarget component is a
    /// separate index, so it is neither required nor sufficient here.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityPointTargetListener {
        get {
            if (_matcherAbilityPointTargetListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityPointTargetListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityPointTargetListener = matcher;
            }

            return _matcherAbilityPointTargetListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityPointTargetRemovedListener;

    /// <summary>
    /// Single-index matcher over AbilityPointTargetRemovedListener. Once built, it is shared by
    /// every caller through its static field.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityPointTargetRemovedListener {
        get {
            if (_matcherAbilityPointTargetRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityPointTargetRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityPointTargetRemovedListener = matcher;
            }

            return _matcherAbilityPointTargetRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityPositionListener;

    /// <summary>
    /// Matches the AbilityPositionListener index. For entities that must also have Position,
    /// AllOf(AbilityMatcher.Position, AbilityMatcher.AbilityPositionListener) gives a two-index
    /// matcher that prints both names.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityPositionListener {
        get {
            if (_matcherAbilityPositionListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityPositionListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityPositionListener = matcher;
            }

            return _matcherAbilityPositionListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityPreparation;

    /// <summary>
    /// Matches entities holding AbilityPreparation. AbilityPreparationExplosion and
    /// AbilityPreparationExplosionTime are other indices, so an entity with only those is not
    /// matched by this property.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityPreparation {
        get {
            if (_matcherAbilityPreparation == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityPreparation);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityPreparation = matcher;
            }

            return _matcherAbilityPreparation;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityPreparationExplosion;

    /// <summary>
    /// Cached matcher for AbilityPreparationExplosion. AllOf(AbilityMatcher.AbilityPreparation,
    /// AbilityMatcher.AbilityPreparationExplosion) narrows the selection to entities that have
    /// both.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityPreparationExplosion {
        get {
            if (_matcherAbilityPreparationExplosion == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityPreparationExplosion);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityPreparationExplosion = matcher;
            }

            return _matcherAbilityPreparationExplosion;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityPreparationExplosionTime;

    /// <summary>
    /// Matches the AbilityPreparationExplosionTime index alone. The first read allocates the
    /// matcher, and every later read returns that same object.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityPreparationExplosionTime {
        get {
            if (_matcherAbilityPreparationExplosionTime == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityPreparationExplosionTime);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityPreparationExplosionTime = matcher;
            }

            return _matcherAbilityPreparationExplosionTime;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityResult;

    /// <summary>
    /// Matches AbilityResult. AbilityResultDealDamage and AbilityResultSuccess follow with their
    /// own indices, so AnyOf over all three would match an entity holding any one of them.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityResult {
        get {
            if (_matcherAbilityResult == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityResult);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityResult = matcher;
            }

            return _matcherAbilityResult;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityResultDealDamage;

    /// <summary>
    /// Single-index matcher for AbilityResultDealDamage, independent of AbilityResult: an entity
    /// may match this one without matching that one.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityResultDealDamage {
        get {
            if (_matcherAbilityResultDealDamage == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityResultDealDamage);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityResultDealDamage = matcher;
            }

            return _matcherAbilityResultDealDamage;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityResultSuccess;

    /// <summary>
    /// Matches AbilityResultSuccess. AnyAbilityResultSuccessListener further down is a different
    /// index and is not implied by this matcher.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityResultSuccess {
        get {
            if (_matcherAbilityResultSuccess == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityResultSuccess);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityResultSuccess = matcher;
            }

            return _matcherAbilityResultSuccess;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityTarget;

    /// <summary>
    /// Matches the AbilityTarget index. The Target property near the end of the class reads another
    /// constant and matches a different set of entities.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityTarget {
        get {
            if (_matcherAbilityTarget == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityTarget);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityTarget = matcher;
            }

            return _matcherAbilityTarget;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityTimeRemainingListener;

    /// <summary>
    /// Matches AbilityTimeRemainingListener. Combine it with TimeRemaining through AllOf to require
    /// that the TimeRemaining component is also present.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityTimeRemainingListener {
        get {
            if (_matcherAbilityTimeRemainingListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityTimeRemainingListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityTimeRemainingListener = matcher;
            }

            return _matcherAbilityTimeRemainingListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityTimeRemainingRemovedListener;

    /// <summary>
    /// Single-index matcher over AbilityTimeRemainingRemovedListener; its name text comes from the
    /// lookup array attached at the first build.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityTimeRemainingRemovedListener {
        get {
            if (_matcherAbilityTimeRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityTimeRemainingRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityTimeRemainingRemovedListener = matcher;
            }

            return _matcherAbilityTimeRemainingRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityTimeScaleListener;

    /// <summary>
    /// Matches AbilityTimeScaleListener only; the TimeScale component has a separate matcher and
    /// index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityTimeScaleListener {
        get {
            if (_matcherAbilityTimeScaleListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityTimeScaleListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityTimeScaleListener = matcher;
            }

            return _matcherAbilityTimeScaleListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityTimeScaleRemovedListener;

    /// <summary>
    /// Cached matcher for AbilityTimeScaleRemovedListener. The field is never cleared, so the
    /// instance built on the first read lives for the whole process.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityTimeScaleRemovedListener {
        get {
            if (_matcherAbilityTimeScaleRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityTimeScaleRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityTimeScaleRemovedListener = matcher;
            }

            return _matcherAbilityTimeScaleRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityTrail;

    /// <summary>
    /// Matches entities with AbilityTrail. AnyAbilityTrailListener is a separate index; AllOf of
    /// the two matchers requires both on one entity.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityTrail {
        get {
            if (_matcherAbilityTrail == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityTrail);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityTrail = matcher;
            }

            return _matcherAbilityTrail;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityTrajectory;

    /// <summary>
    /// Matches AbilityTrajectory. The three AbilityTrajectory-prefixed properties after it read
    /// other constants, so this matcher alone requires none of them.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityTrajectory {
        get {
            if (_matcherAbilityTrajectory == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityTrajectory);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityTrajectory = matcher;
            }

            return _matcherAbilityTrajectory;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityTrajectoryHandlerStartPosition;

    /// <summary>
    /// Single-index matcher for AbilityTrajectoryHandlerStartPosition.
    /// AllOf(AbilityMatcher.AbilityTrajectory,
    /// AbilityMatcher.AbilityTrajectoryHandlerStartPosition) yields the sorted two-index set of
    /// both constants.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityTrajectoryHandlerStartPosition {
        get {
            if (_matcherAbilityTrajectoryHandlerStartPosition == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityTrajectoryHandlerStartPosition);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityTrajectoryHandlerStartPosition = matcher;
            }

            return _matcherAbilityTrajectoryHandlerStartPosition;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityTrajectoryLastCalculatePart;

    /// <summary>
    /// Matches the AbilityTrajectoryLastCalculatePart index; it is built once and returned by
    /// reference afterwards.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityTrajectoryLastCalculatePart {
        get {
            if (_matcherAbilityTrajectoryLastCalculatePart == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityTrajectoryLastCalculatePart);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityTrajectoryLastCalculatePart = matcher;
            }

            return _matcherAbilityTrajectoryLastCalculatePart;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityTrajectoryRemoveOnArrived;

    /// <summary>
    /// Matches AbilityTrajectoryRemoveOnArrived. ArrivedOnTrajectoryPoint is another index; to
    /// select entities holding both, pass the two matchers to AllOf.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityTrajectoryRemoveOnArrived {
        get {
            if (_matcherAbilityTrajectoryRemoveOnArrived == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityTrajectoryRemoveOnArrived);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityTrajectoryRemoveOnArrived = matcher;
            }

            return _matcherAbilityTrajectoryRemoveOnArrived;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbilityTriggerListener;

    /// <summary>
    /// Matches AbilityTriggerListener. The Trigger component near the end of the class has its own
    /// constant, so holding Trigger alone does not satisfy this matcher.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbilityTriggerListener {
        get {
            if (_matcherAbilityTriggerListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbilityTriggerListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbilityTriggerListener = matcher;
            }

            return _matcherAbilityTriggerListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbsorbingAmount;

    /// <summary>
    /// Single-index matcher for AbsorbingAmount, created on the first read. Its componentNames
    /// reference is whatever AbilityComponentsLookup.componentNames holds at that moment.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbsorbingAmount {
        get {
            if (_matcherAbsorbingAmount == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbsorbingAmount);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbsorbingAmount = matcher;
            }

            return _matcherAbsorbingAmount;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbsorbingShieldElement;

    /// <summary>
    /// Matches AbsorbingShieldElement. ShieldElement and HealingShieldElement are separate indices;
    /// AnyOf over the three would accept an entity holding any of them.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbsorbingShieldElement {
        get {
            if (_matcherAbsorbingShieldElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbsorbingShieldElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbsorbingShieldElement = matcher;
            }

            return _matcherAbsorbingShieldElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAbsorbingTurboElement;

    /// <summary>
    /// Matches AbsorbingTurboElement only; TurboElement and TurboSlamElement are not implied.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AbsorbingTurboElement {
        get {
            if (_matcherAbsorbingTurboElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AbsorbingTurboElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAbsorbingTurboElement = matcher;
            }

            return _matcherAbsorbingTurboElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyAbilityPreparationListener;

    /// <summary>
    /// Matches AnyAbilityPreparationListener. Combined with AbilityPreparation in an AllOf, it
    /// requires both indices; this property by itself checks only the one.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyAbilityPreparationListener {
        get {
            if (_matcherAnyAbilityPreparationListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyAbilityPreparationListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyAbilityPreparationListener = matcher;
            }

            return _matcherAnyAbilityPreparationListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyAbilityPreparationRemovedListener;

    /// <summary>
    /// Single-index matcher for AnyAbilityPreparationRemovedListener, cached like the rest, so
    /// repeated reads allocate nothing.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyAbilityPreparationRemovedListener {
        get {
            if (_matcherAnyAbilityPreparationRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyAbilityPreparationRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyAbilityPreparationRemovedListener = matcher;
            }

            return _matcherAnyAbilityPreparationRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyAbilityResultSuccessListener;

    /// <summary>
    /// Matches AnyAbilityResultSuccessListener. It is distinct from AbilityResultSuccess, so either
    /// component can be present without the other.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyAbilityResultSuccessListener {
        get {
            if (_matcherAnyAbilityResultSuccessListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyAbilityResultSuccessListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyAbilityResultSuccessListener = matcher;
            }

            return _matcherAnyAbilityResultSuccessListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyAbilityTrailListener;

    /// <summary>
    /// Cached matcher over AnyAbilityTrailListener. Printing it shows the lookup name for that
    /// index, since componentNames is set before the field is filled.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyAbilityTrailListener {
        get {
            if (_matcherAnyAbilityTrailListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyAbilityTrailListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyAbilityTrailListener = matcher;
            }

            return _matcherAnyAbilityTrailListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyAbsorbingShieldElementListener;

    /// <summary>
    /// Matches AnyAbsorbingShieldElementListener. AllOf(AbilityMatcher.AbsorbingShieldElement,
    /// AbilityMatcher.AnyAbsorbingShieldElementListener) requires both.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyAbsorbingShieldElementListener {
        get {
            if (_matcherAnyAbsorbingShieldElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyAbsorbingShieldElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyAbsorbingShieldElementListener = matcher;
            }

            return _matcherAnyAbsorbingShieldElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyAbsorbingTurboElementListener;

    /// <summary>
    /// Single-index matcher for AnyAbsorbingTurboElementListener, built on the first read only.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyAbsorbingTurboElementListener {
        get {
            if (_matcherAnyAbsorbingTurboElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyAbsorbingTurboElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyAbsorbingTurboElementListener = matcher;
            }

            return _matcherAnyAbsorbingTurboElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyDroneBulletHitListener;

    /// <summary>
    /// Matches AnyDroneBulletHitListener. DroneBulletHit has its own index, so this property does
    /// not check it.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyDroneBulletHitListener {
        get {
            if (_matcherAnyDroneBulletHitListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyDroneBulletHitListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyDroneBulletHitListener = matcher;
            }

            return _matcherAnyDroneBulletHitListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyDroneBulletListener;

    /// <summary>
    /// Matches AnyDroneBulletListener. It reads a different constant from AnyDroneBulletHitListener
    /// above, so the two matchers select independent sets.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyDroneBulletListener {
        get {
            if (_matcherAnyDroneBulletListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyDroneBulletListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyDroneBulletListener = matcher;
            }

            return _matcherAnyDroneBulletListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyDroneDurationListener;

    /// <summary>
    /// Cached matcher for AnyDroneDurationListener. AnyOf with AnyDroneDurationRemovedListener
    /// accepts an entity having either index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyDroneDurationListener {
        get {
            if (_matcherAnyDroneDurationListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyDroneDurationListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyDroneDurationListener = matcher;
            }

            return _matcherAnyDroneDurationListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyDroneDurationRemovedListener;

    /// <summary>
    /// Matches the AnyDroneDurationRemovedListener index alone, with no check on DroneDuration.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyDroneDurationRemovedListener {
        get {
            if (_matcherAnyDroneDurationRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyDroneDurationRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyDroneDurationRemovedListener = matcher;
            }

            return _matcherAnyDroneDurationRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyDroneElementListener;

    /// <summary>
    /// Single-index matcher for AnyDroneElementListener; the DroneElement component is matched by
    /// its own property.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyDroneElementListener {
        get {
            if (_matcherAnyDroneElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyDroneElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyDroneElementListener = matcher;
            }

            return _matcherAnyDroneElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyDroneHideListener;

    /// <summary>
    /// Matches AnyDroneHideListener. Once built, every read returns one shared instance.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyDroneHideListener {
        get {
            if (_matcherAnyDroneHideListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyDroneHideListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyDroneHideListener = matcher;
            }

            return _matcherAnyDroneHideListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyDroneLaunchListener;

    /// <summary>
    /// Matches AnyDroneLaunchListener. AllOf(AbilityMatcher.DroneLaunch,
    /// AbilityMatcher.AnyDroneLaunchListener) narrows the selection to entities that have both.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyDroneLaunchListener {
        get {
            if (_matcherAnyDroneLaunchListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyDroneLaunchListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyDroneLaunchListener = matcher;
            }

            return _matcherAnyDroneLaunchListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyDroneLaunchRemovedListener;

    /// <summary>
    /// Matches AnyDroneLaunchRemovedListener. It is separate from AnyDroneLaunchListener, so
    /// neither implies the other.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyDroneLaunchRemovedListener {
        get {
            if (_matcherAnyDroneLaunchRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyDroneLaunchRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyDroneLaunchRemovedListener = matcher;
            }

            return _matcherAnyDroneLaunchRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyEmpListener;

    /// <summary>
    /// Single-index matcher for AnyEmpListener; Emp is matched separately by its own property.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyEmpListener {
        get {
            if (_matcherAnyEmpListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyEmpListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyEmpListener = matcher;
            }

            return _matcherAnyEmpListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyEnergySpeedUpListener;

    /// <summary>
    /// Matches AnyEnergySpeedUpListener. It can be passed to the AllOf or AnyOf matcher overloads
    /// because it holds exactly one index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyEnergySpeedUpListener {
        get {
            if (_matcherAnyEnergySpeedUpListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyEnergySpeedUpListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyEnergySpeedUpListener = matcher;
            }

            return _matcherAnyEnergySpeedUpListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyFlamethrowerListener;

    /// <summary>
    /// Cached matcher for AnyFlamethrowerListener; Flamethrower has its own constant and property.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyFlamethrowerListener {
        get {
            if (_matcherAnyFlamethrowerListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyFlamethrowerListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyFlamethrowerListener = matcher;
            }

            return _matcherAnyFlamethrowerListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyFlashListener;

    /// <summary>
    /// Matches AnyFlashListener. The Flash component is not required.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyFlashListener {
        get {
            if (_matcherAnyFlashListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyFlashListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyFlashListener = matcher;
            }

            return _matcherAnyFlashListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyHarpoonElementListener;

    /// <summary>
    /// Matches AnyHarpoonElementListener. HarpoonElement, HarpoonHolder and HarpoonHook are other
    /// indices, each with its own matcher.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyHarpoonElementListener {
        get {
            if (_matcherAnyHarpoonElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyHarpoonElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyHarpoonElementListener = matcher;
            }

            return _matcherAnyHarpoonElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyHarpoonHolderListener;

    /// <summary>
    /// Single-index matcher for AnyHarpoonHolderListener, allocated on the first read and reused
    /// afterwards.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyHarpoonHolderListener {
        get {
            if (_matcherAnyHarpoonHolderListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyHarpoonHolderListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyHarpoonHolderListener = matcher;
            }

            return _matcherAnyHarpoonHolderListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyHarpoonHookListener;

    /// <summary>
    /// Matches AnyHarpoonHookListener. HarpoonHookStateListener further down reads a different
    /// constant and is not the same matcher.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyHarpoonHookListener {
        get {
            if (_matcherAnyHarpoonHookListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyHarpoonHookListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyHarpoonHookListener = matcher;
            }

            return _matcherAnyHarpoonHookListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyHealingShieldElementListener;

    /// <summary>
    /// Matches AnyHealingShieldElementListener; in an AllOf with HealingShieldElement, both indices
    /// are required.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyHealingShieldElementListener {
        get {
            if (_matcherAnyHealingShieldElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyHealingShieldElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyHealingShieldElementListener = matcher;
            }

            return _matcherAnyHealingShieldElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyMineElementListener;

    /// <summary>
    /// Cached matcher for AnyMineElementListener; MineElement is matched by its own property.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyMineElementListener {
        get {
            if (_matcherAnyMineElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyMineElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyMineElementListener = matcher;
            }

            return _matcherAnyMineElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyPreparationShockListener;

    /// <summary>
    /// Matches AnyPreparationShockListener. PreparationShock is a separate index and is not
    /// checked.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyPreparationShockListener {
        get {
            if (_matcherAnyPreparationShockListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyPreparationShockListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyPreparationShockListener = matcher;
            }

            return _matcherAnyPreparationShockListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyRegenerationListener;

    /// <summary>
    /// Single-index matcher over AnyRegenerationListener, shared process-wide through its static
    /// field.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyRegenerationListener {
        get {
            if (_matcherAnyRegenerationListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyRegenerationListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyRegenerationListener = matcher;
            }

            return _matcherAnyRegenerationListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyRocketDropWaitTimeRemainingListener;

    /// <summary>
    /// Matches AnyRocketDropWaitTimeRemainingListener; RocketDropWaitTimeRemaining itself is not
    /// checked.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyRocketDropWaitTimeRemainingListener {
        get {
            if (_matcherAnyRocketDropWaitTimeRemainingListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyRocketDropWaitTimeRemainingListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyRocketDropWaitTimeRemainingListener = matcher;
            }

            return _matcherAnyRocketDropWaitTimeRemainingListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyRocketElementListener;

    /// <summary>
    /// Matches AnyRocketElementListener. AnyOf with AnyRocketSwarmElementListener accepts an entity
    /// with either index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyRocketElementListener {
        get {
            if (_matcherAnyRocketElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyRocketElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyRocketElementListener = matcher;
            }

            return _matcherAnyRocketElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyRocketFlameListener;

    /// <summary>
    /// Cached matcher for AnyRocketFlameListener; RocketFlame has its own index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyRocketFlameListener {
        get {
            if (_matcherAnyRocketFlameListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyRocketFlameListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyRocketFlameListener = matcher;
            }

            return _matcherAnyRocketFlameListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyRocketSwarmElementListener;

    /// <summary>
    /// Matches AnyRocketSwarmElementListener alone; RocketSwarmElement is a different constant.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyRocketSwarmElementListener {
        get {
            if (_matcherAnyRocketSwarmElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyRocketSwarmElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyRocketSwarmElementListener = matcher;
            }

            return _matcherAnyRocketSwarmElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyShieldElementListener;

    /// <summary>
    /// Matches AnyShieldElementListener. The RemovedListener variant below reads a different
    /// constant.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyShieldElementListener {
        get {
            if (_matcherAnyShieldElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyShieldElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyShieldElementListener = matcher;
            }

            return _matcherAnyShieldElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyShieldElementRemovedListener;

    /// <summary>
    /// Single-index matcher for AnyShieldElementRemovedListener. AllOf with
    /// AnyShieldElementListener would require both on one entity.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyShieldElementRemovedListener {
        get {
            if (_matcherAnyShieldElementRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyShieldElementRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyShieldElementRemovedListener = matcher;
            }

            return _matcherAnyShieldElementRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyShockHitElementListener;

    /// <summary>
    /// Matches AnyShockHitElementListener; ShockHitElement is not implied.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyShockHitElementListener {
        get {
            if (_matcherAnyShockHitElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyShockHitElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyShockHitElementListener = matcher;
            }

            return _matcherAnyShockHitElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnySpikesElementListener;

    /// <summary>
    /// Cached matcher over AnySpikesElementListener; SpikesElement has its own index and property.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnySpikesElementListener {
        get {
            if (_matcherAnySpikesElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnySpikesElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnySpikesElementListener = matcher;
            }

            return _matcherAnySpikesElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyTurboSlamElementListener;

    /// <summary>
    /// Matches AnyTurboSlamElementListener; TurboSlamElement has its own matcher.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyTurboSlamElementListener {
        get {
            if (_matcherAnyTurboSlamElementListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyTurboSlamElementListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyTurboSlamElementListener = matcher;
            }

            return _matcherAnyTurboSlamElementListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAnyTurboSlamElementRemovedListener;

    /// <summary>
    /// Matches AnyTurboSlamElementRemovedListener, which is separate from the listener index above.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AnyTurboSlamElementRemovedListener {
        get {
            if (_matcherAnyTurboSlamElementRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AnyTurboSlamElementRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAnyTurboSlamElementRemovedListener = matcher;
            }

            return _matcherAnyTurboSlamElementRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAreaDamage;

    /// <summary>
    /// Single-index matcher for AreaDamage, built on the first read and kept for the process
    /// lifetime.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AreaDamage {
        get {
            if (_matcherAreaDamage == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AreaDamage);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAreaDamage = matcher;
            }

            return _matcherAreaDamage;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherArrivedOnTrajectoryPoint;

    /// <summary>
    /// Matches ArrivedOnTrajectoryPoint. AllOf with AbilityTrajectory yields a matcher that needs
    /// both indices.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> ArrivedOnTrajectoryPoint {
        get {
            if (_matcherArrivedOnTrajectoryPoint == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.ArrivedOnTrajectoryPoint);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherArrivedOnTrajectoryPoint = matcher;
            }

            return _matcherArrivedOnTrajectoryPoint;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAsset;

    /// <summary>
    /// Matches entities with Asset. The property is typed IMatcher, which exposes no NoneOf. To
    /// select entities with Asset but without AssetLoaded, wrap it:
    /// AllOf(AbilityMatcher.Asset).NoneOf(AbilityMatcher.AssetLoaded).
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Asset);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAssetLoaded;

    /// <summary>
    /// Matches AssetLoaded alone; Asset is not required by this matcher.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AssetLoaded);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherAtomicRocketElement;

    /// <summary>
    /// Single-index matcher for AtomicRocketElement; RocketElement is a different index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> AtomicRocketElement {
        get {
            if (_matcherAtomicRocketElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.AtomicRocketElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherAtomicRocketElement = matcher;
            }

            return _matcherAtomicRocketElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherBeaconEffect;

    /// <summary>
    /// Matches BeaconEffect; BeaconElement below reads another constant.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> BeaconEffect {
        get {
            if (_matcherBeaconEffect == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.BeaconEffect);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherBeaconEffect = matcher;
            }

            return _matcherBeaconEffect;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherBeaconElement;

    /// <summary>
    /// Matches BeaconElement. AnyOf with BeaconEffect accepts an entity holding either.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> BeaconElement {
        get {
            if (_matcherBeaconElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.BeaconElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherBeaconElement = matcher;
            }

            return _matcherBeaconElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherBoomJumpTrail;

    /// <summary>
    /// Cached matcher for BoomJumpTrail. At the index level it is unrelated to AbilityTrail, so
    /// neither implies the other.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> BoomJumpTrail {
        get {
            if (_matcherBoomJumpTrail == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.BoomJumpTrail);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherBoomJumpTrail = matcher;
            }

            return _matcherBoomJumpTrail;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherBulletDirection;

    /// <summary>
    /// Matches BulletDirection; BulletDirectionListener is a separate index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> BulletDirection {
        get {
            if (_matcherBulletDirection == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.BulletDirection);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherBulletDirection = matcher;
            }

            return _matcherBulletDirection;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherBulletDirectionListener;

    /// <summary>
    /// Matches BulletDirectionListener. AllOf(AbilityMatcher.BulletDirection,
    /// AbilityMatcher.BulletDirectionListener) requires both.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> BulletDirectionListener {
        get {
            if (_matcherBulletDirectionListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.BulletDirectionListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherBulletDirectionListener = matcher;
            }

            return _matcherBulletDirectionListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherCard;

    /// <summary>
    /// Single-index matcher for Card. None of the card-related listener indices near the top are
    /// required.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Card {
        get {
            if (_matcherCard == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Card);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherCard = matcher;
            }

            return _matcherCard;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherCollisionDisabled;

    /// <summary>
    /// Matches CollisionDisabled. To exclude it instead, pass this matcher to NoneOf on an
    /// IAllOfMatcher obtained from the overloads at the top.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> CollisionDisabled {
        get {
            if (_matcherCollisionDisabled == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.CollisionDisabled);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherCollisionDisabled = matcher;
            }

            return _matcherCollisionDisabled;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherDestroyed;

    /// <summary>
    /// Matches Destroyed. For example,
    /// AllOf(AbilityMatcher.Position).NoneOf(AbilityMatcher.Destroyed) keeps entities that have
    /// Position and lack Destroyed.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Destroyed);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherDestroyOnTimeRemainingRemove;

    /// <summary>
    /// Matches DestroyOnTimeRemainingRemove; TimeRemaining is a separate index and is not required.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> DestroyOnTimeRemainingRemove {
        get {
            if (_matcherDestroyOnTimeRemainingRemove == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.DestroyOnTimeRemainingRemove);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherDestroyOnTimeRemainingRemove = matcher;
            }

            return _matcherDestroyOnTimeRemainingRemove;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherDroneBullet;

    /// <summary>
    /// Single-index matcher for DroneBullet; DroneBulletHit has a different index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> DroneBullet {
        get {
            if (_matcherDroneBullet == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.DroneBullet);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherDroneBullet = matcher;
            }

            return _matcherDroneBullet;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherDroneBulletHit;

    /// <summary>
    /// Matches DroneBulletHit. AllOf with DroneBullet requires both.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> DroneBulletHit {
        get {
            if (_matcherDroneBulletHit == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.DroneBulletHit);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherDroneBulletHit = matcher;
            }

            return _matcherDroneBulletHit;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherDroneDuration;

    /// <summary>
    /// Cached matcher for DroneDuration. AnyDroneDurationListener and
    /// AnyDroneDurationRemovedListener are separate indices.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> DroneDuration {
        get {
            if (_matcherDroneDuration == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.DroneDuration);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherDroneDuration = matcher;
            }

            return _matcherDroneDuration;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherDroneElement;

    /// <summary>
    /// Matches DroneElement; AnyDroneElementListener is not required.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> DroneElement {
        get {
            if (_matcherDroneElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.DroneElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherDroneElement = matcher;
            }

            return _matcherDroneElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherDroneHide;

    /// <summary>
    /// Matches DroneHide alone. Combining it with DroneElement via AllOf gives a sorted two-index
    /// set.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> DroneHide {
        get {
            if (_matcherDroneHide == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.DroneHide);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherDroneHide = matcher;
            }

            return _matcherDroneHide;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherDroneLaunch;

    /// <summary>
    /// Single-index matcher for DroneLaunch, created once and returned by reference afterwards.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> DroneLaunch {
        get {
            if (_matcherDroneLaunch == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.DroneLaunch);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherDroneLaunch = matcher;
            }

            return _matcherDroneLaunch;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherElementBlink;

    /// <summary>
    /// Matches ElementBlink. Its listener and removed-listener indices follow as separate
    /// properties.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> ElementBlink {
        get {
            if (_matcherElementBlink == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.ElementBlink);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherElementBlink = matcher;
            }

            return _matcherElementBlink;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherElementBlinkListener;

    /// <summary>
    /// Matches ElementBlinkListener. AllOf(AbilityMatcher.ElementBlink,
    /// AbilityMatcher.ElementBlinkListener) requires both.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> ElementBlinkListener {
        get {
            if (_matcherElementBlinkListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.ElementBlinkListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherElementBlinkListener = matcher;
            }

            return _matcherElementBlinkListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherElementBlinkRemovedListener;

    /// <summary>
    /// Cached matcher for ElementBlinkRemovedListener, distinct from ElementBlinkListener.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> ElementBlinkRemovedListener {
        get {
            if (_matcherElementBlinkRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.ElementBlinkRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherElementBlinkRemovedListener = matcher;
            }

            return _matcherElementBlinkRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherEmitter;

    /// <summary>
    /// Matches Emitter, built lazily on the first read.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Emitter {
        get {
            if (_matcherEmitter == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Emitter);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherEmitter = matcher;
            }

            return _matcherEmitter;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherEmp;

    /// <summary>
    /// Single-index matcher for Emp; AnyEmpListener is a separate index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Emp {
        get {
            if (_matcherEmp == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Emp);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherEmp = matcher;
            }

            return _matcherEmp;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherEnemyAim;

    /// <summary>
    /// Matches EnemyAim alone.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> EnemyAim {
        get {
            if (_matcherEnemyAim == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.EnemyAim);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherEnemyAim = matcher;
            }

            return _matcherEnemyAim;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherEnergySpeedUp;

    /// <summary>
    /// Matches EnergySpeedUp. AnyEnergySpeedUpListener reads a different constant.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> EnergySpeedUp {
        get {
            if (_matcherEnergySpeedUp == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.EnergySpeedUp);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherEnergySpeedUp = matcher;
            }

            return _matcherEnergySpeedUp;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherFlamethrower;

    /// <summary>
    /// Cached matcher for Flamethrower. AllOf with AnyFlamethrowerListener requires both indices.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Flamethrower {
        get {
            if (_matcherFlamethrower == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Flamethrower);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherFlamethrower = matcher;
            }

            return _matcherFlamethrower;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherFlash;

    /// <summary>
    /// Matches Flash; AnyFlashListener is not implied.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Flash {
        get {
            if (_matcherFlash == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Flash);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherFlash = matcher;
            }

            return _matcherFlash;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherFrozenRocketEffect;

    /// <summary>
    /// Matches FrozenRocketEffect. FrozenRocketElement below is a different index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> FrozenRocketEffect {
        get {
            if (_matcherFrozenRocketEffect == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.FrozenRocketEffect);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherFrozenRocketEffect = matcher;
            }

            return _matcherFrozenRocketEffect;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherFrozenRocketElement;

    /// <summary>
    /// Single-index matcher for FrozenRocketElement. AnyOf with FrozenRocketEffect accepts either.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> FrozenRocketElement {
        get {
            if (_matcherFrozenRocketElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.FrozenRocketElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherFrozenRocketElement = matcher;
            }

            return _matcherFrozenRocketElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherGhost;

    /// <summary>
    /// Matches Ghost. AbilityGhostListener and AbilityGhostRemovedListener are separate indices,
    /// matched near the top.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Ghost {
        get {
            if (_matcherGhost == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Ghost);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherGhost = matcher;
            }

            return _matcherGhost;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherGrenadeElement;

    /// <summary>
    /// Matches GrenadeElement; GrenadeVolley is a separate index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> GrenadeElement {
        get {
            if (_matcherGrenadeElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.GrenadeElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherGrenadeElement = matcher;
            }

            return _matcherGrenadeElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherGrenadeVolley;

    /// <summary>
    /// Cached matcher for GrenadeVolley. AllOf with GrenadeElement requires both.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> GrenadeVolley {
        get {
            if (_matcherGrenadeVolley == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.GrenadeVolley);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherGrenadeVolley = matcher;
            }

            return _matcherGrenadeVolley;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherHandler;

    /// <summary>
    /// Matches Handler. It reads a different constant from AbilityHandler, so the two select
    /// independent sets.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Handler {
        get {
            if (_matcherHandler == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Handler);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherHandler = matcher;
            }

            return _matcherHandler;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherHarpoonDragging;

    /// <summary>
    /// Single-index matcher for HarpoonDragging.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> HarpoonDragging {
        get {
            if (_matcherHarpoonDragging == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.HarpoonDragging);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherHarpoonDragging = matcher;
            }

            return _matcherHarpoonDragging;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherHarpoonElement;

    /// <summary>
    /// Matches HarpoonElement; AnyHarpoonElementListener is not required.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> HarpoonElement {
        get {
            if (_matcherHarpoonElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.HarpoonElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherHarpoonElement = matcher;
            }

            return _matcherHarpoonElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherHarpoonHolder;

    /// <summary>
    /// Matches HarpoonHolder. AllOf with HarpoonElement gives a two-index matcher with both names.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> HarpoonHolder {
        get {
            if (_matcherHarpoonHolder == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.HarpoonHolder);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherHarpoonHolder = matcher;
            }

            return _matcherHarpoonHolder;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherHarpoonHook;

    /// <summary>
    /// Cached matcher for HarpoonHook. HarpoonHookState is a different index and is not implied.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> HarpoonHook {
        get {
            if (_matcherHarpoonHook == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.HarpoonHook);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherHarpoonHook = matcher;
            }

            return _matcherHarpoonHook;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherHarpoonHookState;

    /// <summary>
    /// Matches HarpoonHookState; HarpoonHookStateListener follows as its own property.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> HarpoonHookState {
        get {
            if (_matcherHarpoonHookState == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.HarpoonHookState);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherHarpoonHookState = matcher;
            }

            return _matcherHarpoonHookState;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherHarpoonHookStateListener;

    /// <summary>
    /// Matches HarpoonHookStateListener. AllOf(AbilityMatcher.HarpoonHookState,
    /// AbilityMatcher.HarpoonHookStateListener) requires both.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> HarpoonHookStateListener {
        get {
            if (_matcherHarpoonHookStateListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.HarpoonHookStateListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherHarpoonHookStateListener = matcher;
            }

            return _matcherHarpoonHookStateListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherHarpoonLaunch;

    /// <summary>
    /// Single-index matcher for HarpoonLaunch, created on the first read.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> HarpoonLaunch {
        get {
            if (_matcherHarpoonLaunch == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.HarpoonLaunch);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherHarpoonLaunch = matcher;
            }

            return _matcherHarpoonLaunch;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherHarpoonReel;

    /// <summary>
    /// Matches HarpoonReel. AnyOf with HarpoonLaunch accepts either index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> HarpoonReel {
        get {
            if (_matcherHarpoonReel == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.HarpoonReel);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherHarpoonReel = matcher;
            }

            return _matcherHarpoonReel;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherHealingShieldElement;

    /// <summary>
    /// Matches HealingShieldElement; ShieldElement and AbsorbingShieldElement are other indices.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> HealingShieldElement {
        get {
            if (_matcherHealingShieldElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.HealingShieldElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherHealingShieldElement = matcher;
            }

            return _matcherHealingShieldElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherHit;

    /// <summary>
    /// Cached matcher for Hit. AbilityHitListener is a separate index near the top.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Hit {
        get {
            if (_matcherHit == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Hit);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherHit = matcher;
            }

            return _matcherHit;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherLevel;

    /// <summary>
    /// Matches Level. AbilityLevelListener and AbilityLevelRemovedListener have their own
    /// constants.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Level {
        get {
            if (_matcherLevel == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Level);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherLevel = matcher;
            }

            return _matcherLevel;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherMineElement;

    /// <summary>
    /// Matches MineElement alone.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> MineElement {
        get {
            if (_matcherMineElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.MineElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherMineElement = matcher;
            }

            return _matcherMineElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherParent;

    /// <summary>
    /// Single-index matcher for Parent; AbilityParentListener is not required.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Parent);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherPointTarget;

    /// <summary>
    /// Matches PointTarget. It is a separate index from AbilityPointTargetListener and from Target.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> PointTarget {
        get {
            if (_matcherPointTarget == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.PointTarget);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherPointTarget = matcher;
            }

            return _matcherPointTarget;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherPoolView;

    /// <summary>
    /// Matches PoolView, built on the first read and reused afterwards.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.PoolView);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherPosition;

    /// <summary>
    /// Cached matcher for Position. RelativePosition is a different index, so AnyOf over both
    /// accepts an entity with either.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Position);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherPreparationShock;

    /// <summary>
    /// Matches PreparationShock; AnyPreparationShockListener is a separate index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> PreparationShock {
        get {
            if (_matcherPreparationShock == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.PreparationShock);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherPreparationShock = matcher;
            }

            return _matcherPreparationShock;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRegeneration;

    /// <summary>
    /// Single-index matcher for Regeneration.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Regeneration {
        get {
            if (_matcherRegeneration == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Regeneration);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRegeneration = matcher;
            }

            return _matcherRegeneration;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRelativePosition;

    /// <summary>
    /// Matches RelativePosition. Position is not implied, so require both via AllOf when needed.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> RelativePosition {
        get {
            if (_matcherRelativePosition == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.RelativePosition);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRelativePosition = matcher;
            }

            return _matcherRelativePosition;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRigidbody;

    /// <summary>
    /// Matches Rigidbody alone; the result does not depend on Position or Transform.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Rigidbody {
        get {
            if (_matcherRigidbody == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Rigidbody);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRigidbody = matcher;
            }

            return _matcherRigidbody;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRocketDropWaitTimeRemaining;

    /// <summary>
    /// Cached matcher for RocketDropWaitTimeRemaining; the listener index is matched separately.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> RocketDropWaitTimeRemaining {
        get {
            if (_matcherRocketDropWaitTimeRemaining == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.RocketDropWaitTimeRemaining);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRocketDropWaitTimeRemaining = matcher;
            }

            return _matcherRocketDropWaitTimeRemaining;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRocketElement;

    /// <summary>
    /// Matches RocketElement. AtomicRocketElement, FrozenRocketElement and SmartRocketElement are
    /// distinct indices.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> RocketElement {
        get {
            if (_matcherRocketElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.RocketElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRocketElement = matcher;
            }

            return _matcherRocketElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRocketFlame;

    /// <summary>
    /// Matches RocketFlame; AnyRocketFlameListener is not required.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> RocketFlame {
        get {
            if (_matcherRocketFlame == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.RocketFlame);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRocketFlame = matcher;
            }

            return _matcherRocketFlame;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRocketInfo;

    /// <summary>
    /// Single-index matcher for RocketInfo.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> RocketInfo {
        get {
            if (_matcherRocketInfo == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.RocketInfo);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRocketInfo = matcher;
            }

            return _matcherRocketInfo;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRocketLaunch;

    /// <summary>
    /// Matches RocketLaunch. Its listener and removed-listener indices follow as separate
    /// properties.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> RocketLaunch {
        get {
            if (_matcherRocketLaunch == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.RocketLaunch);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRocketLaunch = matcher;
            }

            return _matcherRocketLaunch;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRocketLaunchListener;

    /// <summary>
    /// Matches RocketLaunchListener. AllOf(AbilityMatcher.RocketLaunch,
    /// AbilityMatcher.RocketLaunchListener) requires both.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> RocketLaunchListener {
        get {
            if (_matcherRocketLaunchListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.RocketLaunchListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRocketLaunchListener = matcher;
            }

            return _matcherRocketLaunchListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRocketLaunchRemovedListener;

    /// <summary>
    /// Cached matcher for RocketLaunchRemovedListener, distinct from RocketLaunchListener.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> RocketLaunchRemovedListener {
        get {
            if (_matcherRocketLaunchRemovedListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.RocketLaunchRemovedListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRocketLaunchRemovedListener = matcher;
            }

            return _matcherRocketLaunchRemovedListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRocketLaunchVelocity;

    /// <summary>
    /// Matches RocketLaunchVelocity. RocketVelocityStopSpeed is another index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> RocketLaunchVelocity {
        get {
            if (_matcherRocketLaunchVelocity == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.RocketLaunchVelocity);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRocketLaunchVelocity = matcher;
            }

            return _matcherRocketLaunchVelocity;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRocketSwarmElement;

    /// <summary>
    /// Matches RocketSwarmElement; RocketElement is not implied.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> RocketSwarmElement {
        get {
            if (_matcherRocketSwarmElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.RocketSwarmElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRocketSwarmElement = matcher;
            }

            return _matcherRocketSwarmElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherRocketVelocityStopSpeed;

    /// <summary>
    /// Single-index matcher for RocketVelocityStopSpeed. AllOf with RocketLaunchVelocity requires
    /// both.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> RocketVelocityStopSpeed {
        get {
            if (_matcherRocketVelocityStopSpeed == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.RocketVelocityStopSpeed);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherRocketVelocityStopSpeed = matcher;
            }

            return _matcherRocketVelocityStopSpeed;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherShieldElement;

    /// <summary>
    /// Matches ShieldElement. AnyShieldElementListener and AnyShieldElementRemovedListener are
    /// separate indices.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> ShieldElement {
        get {
            if (_matcherShieldElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.ShieldElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherShieldElement = matcher;
            }

            return _matcherShieldElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherShockHitElement;

    /// <summary>
    /// Matches ShockHitElement; ShockShot below reads a different constant.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> ShockHitElement {
        get {
            if (_matcherShockHitElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.ShockHitElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherShockHitElement = matcher;
            }

            return _matcherShockHitElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherShockShot;

    /// <summary>
    /// Cached matcher for ShockShot. AnyOf with ShockHitElement accepts an entity holding either.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> ShockShot {
        get {
            if (_matcherShockShot == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.ShockShot);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherShockShot = matcher;
            }

            return _matcherShockShot;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherSlowdown;

    /// <summary>
    /// Matches Slowdown alone.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Slowdown {
        get {
            if (_matcherSlowdown == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Slowdown);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherSlowdown = matcher;
            }

            return _matcherSlowdown;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherSmartRocketElement;

    /// <summary>
    /// Single-index matcher for SmartRocketElement; RocketElement is a different index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> SmartRocketElement {
        get {
            if (_matcherSmartRocketElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.SmartRocketElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherSmartRocketElement = matcher;
            }

            return _matcherSmartRocketElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherSpeed;

    /// <summary>
    /// Matches Speed. AllOf(AbilityMatcher.Position, AbilityMatcher.Speed) requires both and prints
    /// both names.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Speed {
        get {
            if (_matcherSpeed == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Speed);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherSpeed = matcher;
            }

            return _matcherSpeed;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherSpikesElement;

    /// <summary>
    /// Matches SpikesElement; AnySpikesElementListener is not required.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> SpikesElement {
        get {
            if (_matcherSpikesElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.SpikesElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherSpikesElement = matcher;
            }

            return _matcherSpikesElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherTarget;

    /// <summary>
    /// Cached matcher for Target. It reads a different constant from AbilityTarget and PointTarget.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Target {
        get {
            if (_matcherTarget == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Target);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherTarget = matcher;
            }

            return _matcherTarget;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherTargetSelector;

    /// <summary>
    /// Matches TargetSelector. Target is not implied, so use AllOf with both when both are needed.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> TargetSelector {
        get {
            if (_matcherTargetSelector == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.TargetSelector);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherTargetSelector = matcher;
            }

            return _matcherTargetSelector;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherTimeRemaining;

    /// <summary>
    /// Matches TimeRemaining. DestroyOnTimeRemainingRemove and the time-remaining listeners are
    /// separate indices.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> TimeRemaining {
        get {
            if (_matcherTimeRemaining == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.TimeRemaining);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherTimeRemaining = matcher;
            }

            return _matcherTimeRemaining;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherTimeScale;

    /// <summary>
    /// Single-index matcher for TimeScale; the time-scale listener indices near the top are not
    /// required.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> TimeScale {
        get {
            if (_matcherTimeScale == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.TimeScale);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherTimeScale = matcher;
            }

            return _matcherTimeScale;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherTransform;

    /// <summary>
    /// Matches Transform; TransformListener follows with its own index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Transform {
        get {
            if (_matcherTransform == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Transform);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherTransform = matcher;
            }

            return _matcherTransform;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherTransformListener;

    /// <summary>
    /// Matches TransformListener. AllOf(AbilityMatcher.Transform, AbilityMatcher.TransformListener)
    /// requires both.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> TransformListener {
        get {
            if (_matcherTransformListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.TransformListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherTransformListener = matcher;
            }

            return _matcherTransformListener;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherTrigger;

    /// <summary>
    /// Cached matcher for Trigger. AbilityTriggerListener near the top is a different index.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Trigger {
        get {
            if (_matcherTrigger == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Trigger);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherTrigger = matcher;
            }

            return _matcherTrigger;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherTurboElement;

    /// <summary>
    /// Matches TurboElement; TurboSlamElement and AbsorbingTurboElement are other indices.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> TurboElement {
        get {
            if (_matcherTurboElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.TurboElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherTurboElement = matcher;
            }

            return _matcherTurboElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherTurboSlamElement;

    /// <summary>
    /// Matches TurboSlamElement. AnyOf with TurboElement accepts an entity holding either.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> TurboSlamElement {
        get {
            if (_matcherTurboSlamElement == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.TurboSlamElement);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherTurboSlamElement = matcher;
            }

            return _matcherTurboSlamElement;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherView;

    /// <summary>
    /// Single-index matcher for View. PoolView is a different index and is not implied.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.View);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherWheel;

    /// <summary>
    /// Matches Wheel; WheelListener below reads another constant.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> Wheel {
        get {
            if (_matcherWheel == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.Wheel);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherWheel = matcher;
            }

            return _matcherWheel;
        }
    }

    static Entitas.IMatcher<AbilityEntity> _matcherWheelListener;

    /// <summary>
    /// Matches WheelListener. AllOf(AbilityMatcher.Wheel, AbilityMatcher.WheelListener) requires
    /// both on one entity.
    /// </summary>
    public static Entitas.IMatcher<AbilityEntity> WheelListener {
        get {
            if (_matcherWheelListener == null) {
                var matcher = (Entitas.Matcher<AbilityEntity>)Entitas.Matcher<AbilityEntity>.AllOf(AbilityComponentsLookup.WheelListener);
                matcher.componentNames = AbilityComponentsLookup.componentNames;
                _matcherWheelListener = matcher;
            }

            return _matcherWheelListener;
        }
    }
}
