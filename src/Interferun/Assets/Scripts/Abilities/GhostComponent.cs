/*
 * Ghost info for car and ability entities, with add and remove events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Ability, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public sealed class GhostComponent : IComponent {
    public GhostAbilityInfo info;
}
