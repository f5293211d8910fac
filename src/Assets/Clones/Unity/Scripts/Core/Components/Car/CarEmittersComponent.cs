/*
 * Car component mapping each emitter type to its emitter entity, raising self added and removed
 * events.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
[Event(EventTarget.Self)]
[Event(EventTarget.Self, EventType.Removed)]
public class CarEmittersComponent : IComponent
{
	public Dictionary<EmitterType, EmitterEntity> value;
}
