/*
 * Card type that a scenario entity asks AbilityActivatorSystem to use once on its target.
 */
using Entitas;

[Scenario] 
public sealed class AbilityActivatorComponent : IComponent
{
    public CardType abilityType;
}
