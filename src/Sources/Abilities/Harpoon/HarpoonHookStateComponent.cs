/*
 * Holds the current hook state; Self-target events notify listeners on the same entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
[Event(EventTarget.Self)]
public sealed class HarpoonHookStateComponent : IComponent
{
    public HarpoonHookState value;
}
