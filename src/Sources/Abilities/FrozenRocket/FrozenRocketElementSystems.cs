/*
 * Groups the frozen rocket systems, which here is only the car-freezing reactive system.
 */
using Entitas;

public sealed class FrozenRocketElementSystems : Feature
{
    public FrozenRocketElementSystems(Contexts contexts, Services services)
    {
        Add(new FrozenRocketFreezeCarSystem(contexts, services));
    }
}
