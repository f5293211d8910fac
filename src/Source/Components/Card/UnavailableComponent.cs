/*
 * Set by the scroll filters on active cards the slot's shell already has.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Card, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class UnavailableComponent : IComponent { }
