/*
 * Slot index, type and saved contents, which are null when empty; events fire on change and on
 * removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Slot, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class SlotComponent : IComponent
{
    public int index;
    public SlotType type;
    public Slot slot;
}
