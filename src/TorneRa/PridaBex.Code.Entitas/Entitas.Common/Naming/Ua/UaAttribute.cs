/// <summary>
/// Marks components as belonging to the Entitas context named "Ua".
/// </summary>
public sealed class UaAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public UaAttribute() : base ("Ua") { }
}
