/*
 * Looping flag on sound entities, with generated self events on both adding and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Sound, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public sealed class SoundLoopingComponent : IComponent {
}
