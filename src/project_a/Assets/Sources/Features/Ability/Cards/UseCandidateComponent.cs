/*
 * Flag for the card chosen for use; Unique makes it context-wide, and Any events fire on add and
 * removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Card, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class UseCandidateComponent : IComponent {
}
