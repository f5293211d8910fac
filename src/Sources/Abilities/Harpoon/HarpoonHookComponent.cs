/*
 * Marks a harpoon hook and carries its HarpoonAbilityInfo tuning data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
[Event(EventTarget.Any)]
public sealed class HarpoonHookComponent : IComponent
{
    public HarpoonAbilityInfo info;
}
