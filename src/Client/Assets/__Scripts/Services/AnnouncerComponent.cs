/*
 * Ui announcer type; adding it raises an event for any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Event(EventTarget.Any)]
public sealed class AnnouncerComponent : IComponent {
    public AnnouncerType type;
}
