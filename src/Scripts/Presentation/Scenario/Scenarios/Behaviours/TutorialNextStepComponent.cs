/*
 * Scenario flag; TutorialNextStepSystem advances the tutorial for each flagged entity and then
 * finishes it.
 */
using Entitas;

    [Scenario]
    public sealed class TutorialNextStepComponent : IComponent { }
