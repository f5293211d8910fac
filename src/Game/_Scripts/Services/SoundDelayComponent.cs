/*
 * Remaining delay counted down by SoundDelaySystem; removing it raises an event on the entity
 * itself.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Sound, Event(EventTarget.Self, EventType.Removed)]
public sealed class SoundDelayComponent : IComponent {
    public float value;
}
