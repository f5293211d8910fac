/// <summary>
/// Component indices of the Pursuit context, their total, and their names and types in index order.
/// PursuitContext and PursuitMatcher read these.
/// </summary>
public static class PursuitComponentsLookup {

    /// <summary>
    /// Indices follow alphabetical order of the names, so listener components sit between the data
    /// components.
    /// </summary>
    public const int AnyFailedListener = 0;
    public const int AnyScoreListener = 1;
    public const int AnyWaveListener = 2;
    public const int AnyWaveRemovedListener = 3;
    public const int CarsRemaining = 4;
    public const int CarsRemainingListener = 5;
    public const int CarsRemainingRemovedListener = 6;
    public const int Failed = 7;
    public const int Finished = 8;
    public const int PursuitAnyFinishedListener = 9;
    public const int PursuitAnyWaveNumberListener = 10;
    public const int PursuitTimeRemainingListener = 11;
    public const int PursuitTimeRemainingRemovedListener = 12;
    public const int PursuitTimeScaleListener = 13;
    public const int PursuitTimeScaleRemovedListener = 14;
    public const int Score = 15;
    public const int TimeRemaining = 16;
    public const int TimeScale = 17;
    public const int Wave = 18;
    public const int WaveNumber = 19;

    /// <summary>
    /// Equals the count of indices 0..19 and the length of both arrays. PursuitContext sizes each
    /// entity's component slots with it.
    /// </summary>
    public const int TotalComponents = 20;

    /// <summary>
    /// Names in index order: componentNames[7] is Failed, matching the Failed constant. The context
    /// info and every matcher take this array.
    /// </summary>
    public static readonly string[] componentNames = {
        "AnyFailedListener",
        "AnyScoreListener",
        "AnyWaveListener",
        "AnyWaveRemovedListener",
        "CarsRemaining",
        "CarsRemainingListener",
        "CarsRemainingRemovedListener",
        "Failed",
        "Finished",
        "PursuitAnyFinishedListener",
        "PursuitAnyWaveNumberListener",
        "PursuitTimeRemainingListener",
        "PursuitTimeRemainingRemovedListener",
        "PursuitTimeScaleListener",
        "PursuitTimeScaleRemovedListener",
        "Score",
        "TimeRemaining",
        "TimeScale",
        "Wave",
        "WaveNumber"
    };

    /// <summary>
    /// Types in the same order: componentTypes[16] is TimeRemainingComponent. A new component needs
    /// one index in all three lists and a shift of every later constant.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AnyFailedListenerComponent),
        typeof(AnyScoreListenerComponent),
        typeof(AnyWaveListenerComponent),
        typeof(AnyWaveRemovedListenerComponent),
        typeof(CarsRemainingComponent),
        typeof(CarsRemainingListenerComponent),
        typeof(CarsRemainingRemovedListenerComponent),
        typeof(FailedComponent),
        typeof(FinishedComponent),
        typeof(PursuitAnyFinishedListenerComponent),
        typeof(PursuitAnyWaveNumberListenerComponent),
        typeof(PursuitTimeRemainingListenerComponent),
        typeof(PursuitTimeRemainingRemovedListenerComponent),
        typeof(PursuitTimeScaleListenerComponent),
        typeof(PursuitTimeScaleRemovedListenerComponent),
        typeof(ScoreComponent),
        typeof(TimeRemainingComponent),
        typeof(TimeScaleComponent),
        typeof(WaveComponent),
        typeof(WaveNumberComponent)
    };
}
