/// <summary>
/// Tags a component as belonging to the context named "Meta" through the base ContextAttribute.
/// </summary>
public sealed class MetaAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public MetaAttribute() : base("Meta") {
    }
}
