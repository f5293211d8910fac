/*
 * Flag component marking the single finish entity in the Location context, with a generated event
 * for any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Location, Unique, Event(EventTarget.Any)]
public sealed class FinishFlagComponent : IComponent {
}
