/*
 * Groups the scenario event systems for ability targets, finish, targets and remaining time into
 * one feature, run in the order they are added.
 */
using Entitas;

public sealed class ScenarioEventSystems : Feature
{
    public ScenarioEventSystems(Contexts contexts)
    {
        Add(new ScenarioAbilityTargetEventSystem(contexts));
        Add(new ScenarioAnyFinishedEventSystem(contexts));
        Add(new ScenarioAnyTargetEventSystem(contexts));
        Add(new ScenarioAnyTargetRemovedEventSystem(contexts));
        Add(new ScenarioTimeRemainingEventSystem(contexts));
        Add(new ScenarioTimeRemainingRemovedEventSystem(contexts));
    }
}
