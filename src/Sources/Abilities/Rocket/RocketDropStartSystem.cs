/*
 * When a rocket gains RocketDropWaitTimeRemaining, replaces its trajectory with
 * VerticalMoveTrajectory(false) and turns collisions back on. RocketDropWaitTimeRemainingSystem
 * later swaps in VerticalMoveTrajectory(true) when the wait ends.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RocketDropStartSystem : ReactiveSystem<AbilityEntity>
{
    public RocketDropStartSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.RocketDropWaitTimeRemaining.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return entity.hasRocketDropWaitTimeRemaining;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (AbilityEntity rocket in entities)
        {
            rocket.ReplaceAbilityTrajectory(new VerticalMoveTrajectory(false));
            rocket.isCollisionDisabled = false;
        }
    }
}
