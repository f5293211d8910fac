/// <summary>
/// Fixes the index of each Scenario component. The constants, the names array and the types array
/// must list the same components in the same order, because the context and the matchers look
/// components up by these indices. Index 18, for example, must be TimeRemaining in all three
/// places.
/// </summary>
public static class ScenarioComponentsLookup {

    /// <summary>
    /// Indices run from 0 to 21 with no gaps, in alphabetical order ignoring case.
    /// </summary>
    public const int AbilityActivator = 0;
    public const int AbilityAwait = 1;
    public const int AbilityTarget = 2;
    public const int Curve = 3;
    public const int EnergyAwait = 4;
    public const int Finished = 5;
    public const int GameTarget = 6;
    public const int MotionTarget = 7;
    public const int ScenarioAbilityTargetListener = 8;
    public const int ScenarioAction = 9;
    public const int ScenarioAnyFinishedListener = 10;
    public const int ScenarioAnyTargetListener = 11;
    public const int ScenarioAnyTargetRemovedListener = 12;
    public const int ScenarioDef = 13;
    public const int ScenarioTimeRemainingListener = 14;
    public const int ScenarioTimeRemainingRemovedListener = 15;
    public const int Target = 16;
    public const int Timeline = 17;
    /// <summary>
    /// This index belongs to the Scenario context only; it is separate from the Meta and Ui
    /// contexts' TimeRemaining components.
    /// </summary>
    public const int TimeRemaining = 18;
    public const int TurboFinishAwait = 19;
    public const int TutorialEvent = 20;
    public const int TutorialNextStep = 21;

    /// <summary>
    /// One past the last index, 21; the context uses it to size each entity's component storage.
    /// </summary>
    public const int TotalComponents = 22;

    /// <summary>
    /// componentNames[i] names the component at index i, so componentNames[18] is "TimeRemaining".
    /// Matchers use it for readable descriptions.
    /// </summary>
    public static readonly string[] componentNames = {
        "AbilityActivator",
        "AbilityAwait",
        "AbilityTarget",
        "Curve",
        "EnergyAwait",
        "Finished",
        "GameTarget",
        "MotionTarget",
        "ScenarioAbilityTargetListener",
        "ScenarioAction",
        "ScenarioAnyFinishedListener",
        "ScenarioAnyTargetListener",
        "ScenarioAnyTargetRemovedListener",
        "ScenarioDef",
        "ScenarioTimeRemainingListener",
        "ScenarioTimeRemainingRemovedListener",
        "Target",
        "Timeline",
        "TimeRemaining",
        "TurboFinishAwait",
        "TutorialEvent",
        "TutorialNextStep"
    };

    /// <summary>
    /// componentTypes[i] is the class at index i, so index 9 maps to ScenarioActionComponent.
    /// ContextInfo pairs each type with its name.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AbilityActivatorComponent),
        typeof(AbilityAwaitComponent),
        typeof(AbilityTargetComponent),
        typeof(CurveComponent),
        typeof(EnergyAwaitComponent),
        typeof(FinishedComponent),
        typeof(GameTargetComponent),
        typeof(MotionTargetComponent),
        typeof(ScenarioAbilityTargetListenerComponent),
        typeof(ScenarioActionComponent),
        typeof(ScenarioAnyFinishedListenerComponent),
        typeof(ScenarioAnyTargetListenerComponent),
        typeof(ScenarioAnyTargetRemovedListenerComponent),
        typeof(ScenarioDefComponent),
        typeof(ScenarioTimeRemainingListenerComponent),
        typeof(ScenarioTimeRemainingRemovedListenerComponent),
        typeof(TargetComponent),
        typeof(TimelineComponent),
        typeof(TimeRemainingComponent),
        typeof(TurboFinishAwaitComponent),
        typeof(TutorialEventComponent),
        typeof(TutorialNextStepComponent)
    };
}
