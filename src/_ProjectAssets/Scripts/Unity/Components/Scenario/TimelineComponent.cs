/*
 * Unique queue of remaining scenario actions, consumed from the front one at a time.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Scenario, Unique]
public sealed class TimelineComponent : IComponent
{
    public List<IScenarioAction> actions;
}
