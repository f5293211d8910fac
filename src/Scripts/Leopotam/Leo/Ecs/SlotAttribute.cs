/// <summary>
/// Tags a component class with the context named Slot, which SlotContext uses.
/// </summary>
public sealed class SlotAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public SlotAttribute()
    : base("Slot") {
    }
}
