/// <summary>
/// Marks component classes as belonging to the context named "Shell".
/// </summary>
public sealed class ShellAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public ShellAttribute() : base("Shell") {}
}
