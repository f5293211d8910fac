/*
 * Registers the rocket systems in execution order: launch velocity, launch timer and launch first,
 * then damage before bang, so damage is applied before the rocket is marked destroyed, then trail
 * detaching and the drop systems.
 */
using Entitas;

public sealed class AbilityRocketSystems : Feature
{
    public AbilityRocketSystems(Contexts contexts, Services services)
    {
        Add(new RocketLaunchVelocitySystem(contexts, services));
        Add(new RocketLaunchTimeSystem(contexts, services));
        Add(new RocketLaunchSystem(contexts, services));
        Add(new RocketDamageSystem(contexts, services));
        Add(new RocketBangSystem(contexts, services));
        Add(new RocketTrailDetachSystem(contexts, services));
        Add(new RocketDropStartSystem(contexts, services));
        Add(new RocketDropWaitTimeRemainingSystem(contexts, services));
    }
}
