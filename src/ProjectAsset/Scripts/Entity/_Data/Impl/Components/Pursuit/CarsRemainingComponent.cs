/*
 * Pursuit count of cops still to spawn; generated self events fire on addition and on removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Pursuit]
[Event(EventTarget.Self, EventType.Added)]
[Event(EventTarget.Self, EventType.Removed)]
public sealed class CarsRemainingComponent : IComponent {
    public int value;
}
