/*
 * Energy threshold the target's carEnergy.amount must reach to finish this scenario entity.
 */
using Entitas;

[Scenario]
public sealed class EnergyAwaitComponent : IComponent
{
    public int value;
}
