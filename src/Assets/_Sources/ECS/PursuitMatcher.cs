/// <summary>
/// Builds Entitas matchers for the Pursuit context. AllOf and AnyOf wrap the library's generic
/// versions. Each single-component property builds an AllOf matcher for one PursuitComponentsLookup
/// index on first read, attaches the component names and caches it in a static field, and later
/// reads return that same object. Nothing clears the caches.
/// </summary>
public sealed class PursuitMatcher {

    /// <summary>
    /// Needs every listed index: AllOf(15, 18) matches entities that hold both Score and Wave.
    /// </summary>
    public static Entitas.IAllOfMatcher<PursuitEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<PursuitEntity>.AllOf(indices);
    }

    /// <summary>
    /// Overload taking matchers: AllOf(PursuitMatcher.TimeRemaining, PursuitMatcher.TimeScale)
    /// needs both indices 16 and 17.
    /// </summary>
    public static Entitas.IAllOfMatcher<PursuitEntity> AllOf(params Entitas.IMatcher<PursuitEntity>[] matchers) {
        return Entitas.Matcher<PursuitEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Needs at least one listed index: AnyOf(7, 8) matches any entity with Failed, Finished or
    /// both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<PursuitEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<PursuitEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher overload of AnyOf. The result can still be narrowed with NoneOf, as other contexts'
    /// matchers are in the game's systems.
    /// </summary>
    public static Entitas.IAnyOfMatcher<PursuitEntity> AnyOf(params Entitas.IMatcher<PursuitEntity>[] matchers) {
        return Entitas.Matcher<PursuitEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Null until AnyFailedListener is first read. From then on it holds the one matcher for index
    /// 0 that every caller shares.
    /// </summary>
    static Entitas.IMatcher<PursuitEntity> _matcherAnyFailedListener;

    public static Entitas.IMatcher<PursuitEntity> AnyFailedListener {
        get {
            // The first read pays for building the matcher, and later reads go straight to the
            // return.
            if (_matcherAnyFailedListener == null) {
                // The cast to the concrete Matcher class is what lets componentNames be attached.
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.AnyFailedListener);
                // With names attached, the matcher's text shows AnyFailedListener rather than the
                // bare index 0.
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherAnyFailedListener = matcher;
            }

            return _matcherAnyFailedListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherAnyScoreListener;

    /// <summary>
    /// Index 1, AnyScoreListener. It is built and cached the same way as AnyFailedListener.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> AnyScoreListener {
        get {
            if (_matcherAnyScoreListener == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.AnyScoreListener);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherAnyScoreListener = matcher;
            }

            return _matcherAnyScoreListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherAnyWaveListener;

    /// <summary>
    /// Index 2, AnyWaveListener. It is separate from AnyWaveRemovedListener at index 3, so each
    /// listener type is matched on its own.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> AnyWaveListener {
        get {
            if (_matcherAnyWaveListener == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.AnyWaveListener);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherAnyWaveListener = matcher;
            }

            return _matcherAnyWaveListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherAnyWaveRemovedListener;

    /// <summary>
    /// Index 3. An entity holding both wave listener components matches this matcher and
    /// AnyWaveListener alike.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> AnyWaveRemovedListener {
        get {
            if (_matcherAnyWaveRemovedListener == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.AnyWaveRemovedListener);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherAnyWaveRemovedListener = matcher;
            }

            return _matcherAnyWaveRemovedListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherCarsRemaining;

    /// <summary>
    /// Index 4, the CarsRemaining component itself, not its two listener components at indices 5
    /// and 6.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> CarsRemaining {
        get {
            if (_matcherCarsRemaining == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.CarsRemaining);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherCarsRemaining = matcher;
            }

            return _matcherCarsRemaining;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherCarsRemainingListener;

    /// <summary>
    /// Index 5, CarsRemainingListener. An entity matches through the listener alone, whether or not
    /// it holds CarsRemaining.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> CarsRemainingListener {
        get {
            if (_matcherCarsRemainingListener == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.CarsRemainingListener);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherCarsRemainingListener = matcher;
            }

            return _matcherCarsRemainingListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherCarsRemainingRemovedListener;

    /// <summary>
    /// Index 6, CarsRemainingRemovedListener, the last of the three CarsRemaining indices.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> CarsRemainingRemovedListener {
        get {
            if (_matcherCarsRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.CarsRemainingRemovedListener);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherCarsRemainingRemovedListener = matcher;
            }

            return _matcherCarsRemainingRemovedListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherFailed;

    /// <summary>
    /// Index 7, Failed. AnyOf(Failed, Finished) combines it with the next matcher to find entities
    /// with either one.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> Failed {
        get {
            if (_matcherFailed == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.Failed);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherFailed = matcher;
            }

            return _matcherFailed;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherFinished;

    /// <summary>
    /// Index 8, Finished. This is AllOf on one index, so an entity that also carries Failed still
    /// matches.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> Finished {
        get {
            if (_matcherFinished == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.Finished);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherFinished = matcher;
            }

            return _matcherFinished;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherPursuitAnyFinishedListener;

    /// <summary>
    /// Index 9, PursuitAnyFinishedListener, the listener component named after Finished.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> PursuitAnyFinishedListener {
        get {
            if (_matcherPursuitAnyFinishedListener == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.PursuitAnyFinishedListener);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherPursuitAnyFinishedListener = matcher;
            }

            return _matcherPursuitAnyFinishedListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherPursuitAnyWaveNumberListener;

    /// <summary>
    /// Index 10, PursuitAnyWaveNumberListener. It matches the listener, not WaveNumber itself at
    /// index 19.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> PursuitAnyWaveNumberListener {
        get {
            if (_matcherPursuitAnyWaveNumberListener == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.PursuitAnyWaveNumberListener);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherPursuitAnyWaveNumberListener = matcher;
            }

            return _matcherPursuitAnyWaveNumberListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherPursuitTimeRemainingListener;

    /// <summary>
    /// Index 11. Entities holding this listener match whether or not they also hold TimeRemaining
    /// at index 16.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> PursuitTimeRemainingListener {
        get {
            if (_matcherPursuitTimeRemainingListener == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.PursuitTimeRemainingListener);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherPursuitTimeRemainingListener = matcher;
            }

            return _matcherPursuitTimeRemainingListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherPursuitTimeRemainingRemovedListener;

    /// <summary>
    /// Index 12, PursuitTimeRemainingRemovedListener, separate from the listener at index 11.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> PursuitTimeRemainingRemovedListener {
        get {
            if (_matcherPursuitTimeRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.PursuitTimeRemainingRemovedListener);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherPursuitTimeRemainingRemovedListener = matcher;
            }

            return _matcherPursuitTimeRemainingRemovedListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherPursuitTimeScaleListener;

    /// <summary>
    /// Index 13, PursuitTimeScaleListener, the listener named after TimeScale at index 17.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> PursuitTimeScaleListener {
        get {
            if (_matcherPursuitTimeScaleListener == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.PursuitTimeScaleListener);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherPursuitTimeScaleListener = matcher;
            }

            return _matcherPursuitTimeScaleListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherPursuitTimeScaleRemovedListener;

    /// <summary>
    /// Index 14, PursuitTimeScaleRemovedListener, the last of the listener indices.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> PursuitTimeScaleRemovedListener {
        get {
            if (_matcherPursuitTimeScaleRemovedListener == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.PursuitTimeScaleRemovedListener);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherPursuitTimeScaleRemovedListener = matcher;
            }

            return _matcherPursuitTimeScaleRemovedListener;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherScore;

    /// <summary>
    /// Index 15, Score. One lazily built matcher serves every group or collector that asks for
    /// Score.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> Score {
        get {
            if (_matcherScore == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.Score);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherScore = matcher;
            }

            return _matcherScore;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherTimeRemaining;

    /// <summary>
    /// Index 16, TimeRemaining. It is distinct from the TimeRemaining matchers of other contexts,
    /// since each is typed to its own entity class.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> TimeRemaining {
        get {
            if (_matcherTimeRemaining == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.TimeRemaining);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherTimeRemaining = matcher;
            }

            return _matcherTimeRemaining;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherTimeScale;

    /// <summary>
    /// Index 17, TimeScale. It matches pursuit entities only, typed to PursuitEntity.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> TimeScale {
        get {
            if (_matcherTimeScale == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.TimeScale);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherTimeScale = matcher;
            }

            return _matcherTimeScale;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherWave;

    /// <summary>
    /// Index 18, Wave. PursuitContext.waveEntity asks for a group with this matcher each time it is
    /// read.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> Wave {
        get {
            if (_matcherWave == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.Wave);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherWave = matcher;
            }

            return _matcherWave;
        }
    }

    static Entitas.IMatcher<PursuitEntity> _matcherWaveNumber;

    /// <summary>
    /// Index 19, WaveNumber, the last index before TotalComponents, which is 20.
    /// </summary>
    public static Entitas.IMatcher<PursuitEntity> WaveNumber {
        get {
            if (_matcherWaveNumber == null) {
                var matcher = (Entitas.Matcher<PursuitEntity>)Entitas.Matcher<PursuitEntity>.AllOf(PursuitComponentsLookup.WaveNumber);
                matcher.componentNames = PursuitComponentsLookup.componentNames;
                _matcherWaveNumber = matcher;
            }

            return _matcherWaveNumber;
        }
    }
}
