/*
 * A ui component holding a card vfx kind, with change events for any entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Event(EventTarget.Any)]
public sealed class VfxCardTypeComponent : IComponent {
    public VfxCardType value;
}
