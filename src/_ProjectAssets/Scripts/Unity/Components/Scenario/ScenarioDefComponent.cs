/*
 * Unique loaded scenario definition, removed together with the timeline once it is used up.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Scenario, Unique]
public sealed class ScenarioDefComponent : IComponent
{
    public ScenarioDef value;
}
