/// <summary>
/// Tags classes for the Entitas context named "Stats" by handing that name to ContextAttribute.
/// </summary>
public sealed class StatsAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public StatsAttribute() : base("Stats") {
    }
}
