/// <summary>
/// Supplies matchers for the Scenario context. The AllOf and AnyOf helpers wrap the generic Entitas
/// matcher factories for ScenarioEntity. Each named property returns an all-of matcher for one
/// index from ScenarioComponentsLookup, built on its first read, cached, and given the names array
/// so it prints readably. ScenarioContext uses the ScenarioDef and Timeline matchers for its
/// single-entity lookups.
/// </summary>
public sealed class ScenarioMatcher {

    /// <summary>
    /// Builds an all-of matcher from raw indices, so AllOf(ScenarioComponentsLookup.Target,
    /// ScenarioComponentsLookup.TimeRemaining) matches entities holding both 16 and 18. No names
    /// array is attached on this path.
    /// </summary>
    public static Entitas.IAllOfMatcher<ScenarioEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<ScenarioEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges the indices of the given matchers into one all-of matcher, so AllOf(Target,
    /// TimeRemaining) selects the same entities as the index form above.
    /// </summary>
    public static Entitas.IAllOfMatcher<ScenarioEntity> AllOf(params Entitas.IMatcher<ScenarioEntity>[] matchers) {
        return Entitas.Matcher<ScenarioEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Any-of variant: an entity holding at least one of the given indices matches.
    /// </summary>
    public static Entitas.IAnyOfMatcher<ScenarioEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<ScenarioEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Any-of over the given matchers' indices; chain NoneOf on the result to exclude components.
    /// </summary>
    public static Entitas.IAnyOfMatcher<ScenarioEntity> AnyOf(params Entitas.IMatcher<ScenarioEntity>[] matchers) {
        return Entitas.Matcher<ScenarioEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Cache for the AbilityActivator matcher; null until the property is first read.
    /// </summary>
    static Entitas.IMatcher<ScenarioEntity> _matcherAbilityActivator;

    /// <summary>
    /// Index 0, the first Scenario component.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> AbilityActivator {
        get {
            // Only the first read allocates; later reads return the cached matcher.
            if (_matcherAbilityActivator == null) {
                // The cast exposes the concrete Matcher, whose componentNames field the interface
                // does not offer.
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.AbilityActivator);
                // With the names attached, the matcher prints the component's name instead of
                // index 0.
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherAbilityActivator = matcher;
            }

            return _matcherAbilityActivator;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherAbilityAwait;

    /// <summary>
    /// Index 1. Like every property here, repeated reads return the one cached instance, so a group
    /// requested with it is found again rather than built anew.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> AbilityAwait {
        get {
            if (_matcherAbilityAwait == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.AbilityAwait);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherAbilityAwait = matcher;
            }

            return _matcherAbilityAwait;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherAbilityTarget;

    /// <summary>
    /// Index 2; combine it through AllOf or AnyOf above when an entity must also hold other
    /// Scenario components.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> AbilityTarget {
        get {
            if (_matcherAbilityTarget == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.AbilityTarget);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherAbilityTarget = matcher;
            }

            return _matcherAbilityTarget;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherCurve;

    /// <summary>
    /// Index 3; the matcher checks only that the component is present, never its field values.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> Curve {
        get {
            if (_matcherCurve == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.Curve);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherCurve = matcher;
            }

            return _matcherCurve;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherEnergyAwait;

    /// <summary>
    /// Index 4; a group built on this matcher gains an entity when the component is added and loses
    /// it when the component is removed.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> EnergyAwait {
        get {
            if (_matcherEnergyAwait == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.EnergyAwait);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherEnergyAwait = matcher;
            }

            return _matcherEnergyAwait;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherFinished;

    /// <summary>
    /// Index 5; the cache field starts null, so the first read allocates the matcher and sets its
    /// names.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> Finished {
        get {
            if (_matcherFinished == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.Finished);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherFinished = matcher;
            }

            return _matcherFinished;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherGameTarget;

    /// <summary>
    /// Index 6; reading it never touches a context, so it can be used before any ScenarioContext
    /// exists.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> GameTarget {
        get {
            if (_matcherGameTarget == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.GameTarget);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherGameTarget = matcher;
            }

            return _matcherGameTarget;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherMotionTarget;

    /// <summary>
    /// Index 7; it is typed to ScenarioEntity, so the Meta and Ui contexts cannot take it, even
    /// though they also number their components from 0.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> MotionTarget {
        get {
            if (_matcherMotionTarget == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.MotionTarget);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherMotionTarget = matcher;
            }

            return _matcherMotionTarget;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherScenarioAbilityTargetListener;

    /// <summary>
    /// Index 8; this and the other listener matchers follow the same single-index pattern as the
    /// data components.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> ScenarioAbilityTargetListener {
        get {
            if (_matcherScenarioAbilityTargetListener == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.ScenarioAbilityTargetListener);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherScenarioAbilityTargetListener = matcher;
            }

            return _matcherScenarioAbilityTargetListener;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherScenarioAction;

    /// <summary>
    /// Index 9; it prints as ScenarioAction because the names array is attached when it is created.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> ScenarioAction {
        get {
            if (_matcherScenarioAction == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.ScenarioAction);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherScenarioAction = matcher;
            }

            return _matcherScenarioAction;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherScenarioAnyFinishedListener;

    /// <summary>
    /// Index 10, distinct from Finished at index 5, so matching one never matches the other.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> ScenarioAnyFinishedListener {
        get {
            if (_matcherScenarioAnyFinishedListener == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.ScenarioAnyFinishedListener);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherScenarioAnyFinishedListener = matcher;
            }

            return _matcherScenarioAnyFinishedListener;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherScenarioAnyTargetListener;

    /// <summary>
    /// Index 11; entities holding it match whether or not they also hold Target at index 16.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> ScenarioAnyTargetListener {
        get {
            if (_matcherScenarioAnyTargetListener == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.ScenarioAnyTargetListener);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherScenarioAnyTargetListener = matcher;
            }

            return _matcherScenarioAnyTargetListener;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherScenarioAnyTargetRemovedListener;

    /// <summary>
    /// Index 12; as elsewhere, the cast to Matcher exposes the componentNames field the printout
    /// relies on.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> ScenarioAnyTargetRemovedListener {
        get {
            if (_matcherScenarioAnyTargetRemovedListener == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.ScenarioAnyTargetRemovedListener);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherScenarioAnyTargetRemovedListener = matcher;
            }

            return _matcherScenarioAnyTargetRemovedListener;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherScenarioDef;

    /// <summary>
    /// Index 13. ScenarioContext.scenarioDefEntity builds its group from this matcher, and that
    /// group must never hold more than one entity.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> ScenarioDef {
        get {
            if (_matcherScenarioDef == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.ScenarioDef);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherScenarioDef = matcher;
            }

            return _matcherScenarioDef;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherScenarioTimeRemainingListener;

    /// <summary>
    /// Index 14, kept in step with componentNames[14], "ScenarioTimeRemainingListener", only by the
    /// shared lookup order.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> ScenarioTimeRemainingListener {
        get {
            if (_matcherScenarioTimeRemainingListener == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.ScenarioTimeRemainingListener);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherScenarioTimeRemainingListener = matcher;
            }

            return _matcherScenarioTimeRemainingListener;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherScenarioTimeRemainingRemovedListener;

    /// <summary>
    /// Index 15; reordering the lookup constants changes which component this matcher selects.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> ScenarioTimeRemainingRemovedListener {
        get {
            if (_matcherScenarioTimeRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.ScenarioTimeRemainingRemovedListener);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherScenarioTimeRemainingRemovedListener = matcher;
            }

            return _matcherScenarioTimeRemainingRemovedListener;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherTarget;

    /// <summary>
    /// Index 16; call NoneOf on an AllOf result to exclude components, as the hangar systems do
    /// with their own matchers.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> Target {
        get {
            if (_matcherTarget == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.Target);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherTarget = matcher;
            }

            return _matcherTarget;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherTimeline;

    /// <summary>
    /// Index 17. ScenarioContext.timelineEntity groups by it, so at most one Scenario entity may
    /// hold Timeline.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> Timeline {
        get {
            if (_matcherTimeline == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.Timeline);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherTimeline = matcher;
            }

            return _matcherTimeline;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherTimeRemaining;

    /// <summary>
    /// Index 18; it selects Scenario entities only, apart from the MetaMatcher and UiMatcher
    /// TimeRemaining used by the hangar and reward systems.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> TimeRemaining {
        get {
            if (_matcherTimeRemaining == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.TimeRemaining);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherTimeRemaining = matcher;
            }

            return _matcherTimeRemaining;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherTurboFinishAwait;

    /// <summary>
    /// Index 19; like the other Await matchers, it checks only that the component is present.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> TurboFinishAwait {
        get {
            if (_matcherTurboFinishAwait == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.TurboFinishAwait);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherTurboFinishAwait = matcher;
            }

            return _matcherTurboFinishAwait;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherTutorialEvent;

    /// <summary>
    /// Index 20, the second to last, just before TutorialNextStep.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> TutorialEvent {
        get {
            if (_matcherTutorialEvent == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.TutorialEvent);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherTutorialEvent = matcher;
            }

            return _matcherTutorialEvent;
        }
    }

    static Entitas.IMatcher<ScenarioEntity> _matcherTutorialNextStep;

    /// <summary>
    /// Index 21, the last one, which is why TotalComponents is 22.
    /// </summary>
    public static Entitas.IMatcher<ScenarioEntity> TutorialNextStep {
        get {
            if (_matcherTutorialNextStep == null) {
                var matcher = (Entitas.Matcher<ScenarioEntity>)Entitas.Matcher<ScenarioEntity>.AllOf(ScenarioComponentsLookup.TutorialNextStep);
                matcher.componentNames = ScenarioComponentsLookup.componentNames;
                _matcherTutorialNextStep = matcher;
            }

            return _matcherTutorialNextStep;
        }
    }
}
