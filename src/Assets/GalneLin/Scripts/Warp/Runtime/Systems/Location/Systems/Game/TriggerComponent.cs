/*
 * Flag used in both the Ability and Location contexts, with a generated self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Location, Event(EventTarget.Self)]
public sealed class TriggerComponent : IComponent {
}
