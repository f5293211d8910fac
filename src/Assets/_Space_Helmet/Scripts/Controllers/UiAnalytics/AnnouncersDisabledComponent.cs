/*
 * Ua flag component; adding or removing it raises a self-targeted event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ua, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public sealed class AnnouncersDisabledComponent : IComponent {
}
