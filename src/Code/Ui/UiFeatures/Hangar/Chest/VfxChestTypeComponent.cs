/*
 * A ui component holding a chest vfx kind, with change events for any entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Event(EventTarget.Any)]
public sealed class VfxChestTypeComponent : IComponent {
    public VfxChestType value;
}
