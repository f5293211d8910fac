/*
 * Drone active time left, counted down per frame; events fire when set and when removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class DroneDurationComponent : IComponent
{
    public float time;
}
