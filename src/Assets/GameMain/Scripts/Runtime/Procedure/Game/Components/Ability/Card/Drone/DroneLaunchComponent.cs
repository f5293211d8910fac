/*
 * Drone launch countdown; once negative the drone detaches and gets its duration.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class DroneLaunchComponent : IComponent
{
    public float time;
}
