/*
 * Integer level shared by five contexts; it raises self events when set or removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Car, Card, Shell, Ui, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public sealed class LevelComponent : IComponent {
    public int value;
}
