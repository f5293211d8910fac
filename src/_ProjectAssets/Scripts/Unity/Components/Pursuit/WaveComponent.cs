/*
 * Unique pursuit flag marking the wave entity, with listeners generated for its addition and
 * removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Pursuit, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class WaveComponent : IComponent { }
