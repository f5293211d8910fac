/// <summary>
/// Attribute that assigns a component class to the context named Emitter.
/// </summary>
public sealed class EmitterAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public EmitterAttribute() : base("Emitter") {
    }
}
