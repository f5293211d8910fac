/*
 * Groups the beacon systems: marking runs first, then the explosion that replaces an expired
 * effect.
 */
using Entitas;

public sealed class BeaconElementSystems : Feature
{
    public BeaconElementSystems(Contexts contexts, Services services)
    {
        Add(new BeaconMarkSystem(contexts, services));
        Add(new BeaconMarkDestroyedEffectSystem(contexts, services));
    }
}
