/*
 * Card type whose ability appearing on the target finishes the waiting scenario entity.
 */
using Entitas;

[Scenario] 
public sealed class AbilityAwaitComponent : IComponent
{
    public CardType abilityType;
}
