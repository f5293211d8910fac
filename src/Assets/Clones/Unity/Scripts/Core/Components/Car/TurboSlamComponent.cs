/*
 * Data-less car flag whose addition and removal each raise a self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
[Event(EventTarget.Self)]
[Event(EventTarget.Self, EventType.Removed)]
public sealed class TurboSlamComponent : IComponent {}
