/*
 * Marks an ability entity as a flamethrower and carries its tuning info, raising Any-target
 * events.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
[Event(EventTarget.Any)]
public sealed class FlamethrowerComponent : IComponent
{

    public FlamethrowerAbilityInfo info;
}
