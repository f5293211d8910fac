/// <summary>
/// Marks components as belonging to the Entitas context named Pursuit.
/// </summary>
public sealed class PursuitAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public PursuitAttribute() : base("Pursuit") {}
}
