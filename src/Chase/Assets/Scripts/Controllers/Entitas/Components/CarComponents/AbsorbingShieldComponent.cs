/*
 * Car flag set when a shield activates; removing it raises an event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
[Event(EventTarget.Self, EventType.Removed)]
public class AbsorbingShieldComponent : IComponent { }
