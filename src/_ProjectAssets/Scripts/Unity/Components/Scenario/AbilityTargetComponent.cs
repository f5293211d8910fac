/*
 * Ability entity reference; time scales holding it are destroyed when its rocket element is
 * removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Scenario, Ability, Event(EventTarget.Self)]
public sealed class AbilityTargetComponent : IComponent
{
    public AbilityEntity value;
}
