/*
 * Marks an ability entity as regeneration and holds its tuning info, with Any-target events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability]
[Event(EventTarget.Any)]
public sealed class RegenerationComponent : IComponent
{
    public RegenerationAbilityInfo info;
}
