/*
 * Shared int value used in five contexts; it raises both any-entity and self events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta, Mission, Stats, Ua, Proposal, Event(EventTarget.Any), Event(EventTarget.Self)]
public sealed class IntegerComponent : IComponent {
    public int value;
}
