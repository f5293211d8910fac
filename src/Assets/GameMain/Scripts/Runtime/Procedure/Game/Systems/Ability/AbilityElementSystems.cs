/// <summary>
/// Groups the card-specific ability systems, then the shared timer and teardown systems, and runs
/// them in the order they are added. Because the timer systems come last, each card system reads
/// the remaining times and blink values from before this frame's decrement.
/// </summary>
public sealed class AbilityElementSystems : Feature
{
    public AbilityElementSystems(Contexts contexts, Services services)
    {
        // Cards
        Add(new TurboSlamElementSystems(contexts, services));
        Add(new RegenerationElementSystems(contexts, services));
        Add(new FlamethrowerElementSystems(contexts, services));
        Add(new DroneElementSystems(contexts, services));
        Add(new AtomicRocketElementSystems(contexts, services));
        Add(new FrozenRocketElementSystems(contexts, services));
        Add(new BeaconElementSystems(contexts, services));
        Add(new EnergySpeedUpSystem(contexts, services));
        // The grenade systems update the point target first, then resolve hits at it, then spawn
        // new grenades.
        Add(new GrenadePointTargetUpdateSystem(contexts, services));
        Add(new GrenadeHitAtPointTargetSystem(contexts, services));
        Add(new GrenadeSpawnSystem(contexts, services));
        // Common
        Add(new ReduceElementTimeSystem(contexts, services));
        Add(new RemoveAbilityByTimeSystem(contexts, services));
        Add(new ReduceBlinkTimeSystem(contexts, services));
        Add(new TearDownAbilitySystem(contexts, services));
    }
}
