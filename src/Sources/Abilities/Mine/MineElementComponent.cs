/*
 * Marks an ability entity as a mine element and carries its MineAbilityInfo tuning.
 */
using System.Linq;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
[Event(EventTarget.Any)]
public sealed class MineElementComponent : IComponent
{
    public MineAbilityInfo info;
}
