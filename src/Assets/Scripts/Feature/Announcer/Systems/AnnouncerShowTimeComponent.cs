/*
 * Ui float component; Entitas generates a Self event that fires on its removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Event(EventTarget.Self, EventType.Removed)]
public sealed class AnnouncerShowTimeComponent : IComponent {
    public float value;
}
