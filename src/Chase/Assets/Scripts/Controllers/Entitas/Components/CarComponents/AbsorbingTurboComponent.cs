/*
 * Car component holding the turbo ability's level; removing it raises an event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
[Event(EventTarget.Self, EventType.Removed)]
public sealed class AbsorbingTurboComponent : IComponent
{
    public int level;
}
