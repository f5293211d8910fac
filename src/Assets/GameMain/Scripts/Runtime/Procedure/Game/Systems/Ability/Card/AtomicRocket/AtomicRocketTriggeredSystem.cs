/*
 * Marks an atomic rocket as hit when it reaches a trajectory point after its car target has been
 * traded for an ability target. It shares its trigger with CreateAtomicRocketAreaDamageSystem, and
 * the two filters split on target versus ability target.
 */
using Entitas;

public sealed class AtomicRocketTriggeredSystem : ReactiveSystem<AbilityEntity>
{
    public AtomicRocketTriggeredSystem(Contexts contexts, Services services) : base(contexts.ability) { }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.ArrivedOnTrajectoryPoint.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // The first arrival still holds a car target and is left to the area damage system; only a
        // later arrival, with no drop wait pending, passes.
        return entity.isAtomicRocketElement && entity.isArrivedOnTrajectoryPoint && entity.hasAbilityTarget 
            && !entity.hasRocketDropWaitTimeRemaining && !entity.hasTarget;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities)
    {
        foreach (AbilityEntity entity in entities)
        {
            entity.isHit = true;
        }
    }
}
