/// <summary>
/// Tags component classes with the context name "Shop" through the Entitas ContextAttribute base,
/// so code generation assigns them to this context.
/// </summary>
public sealed class ShopAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public ShopAttribute() : base("Shop") {
    }
}
