/*
 * Links ability or sound entities to an AbilityEntity; listeners fire on removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Sound]
[Event(EventTarget.Self, EventType.Removed)]
public sealed class AbilityHandlerComponent : IComponent
{
    public AbilityEntity value;
}
