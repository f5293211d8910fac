/// <summary>
/// Marks components for the Scenario context by passing its name to ContextAttribute.
/// </summary>
public sealed class ScenarioAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public ScenarioAttribute() : base("Scenario") {}
}
