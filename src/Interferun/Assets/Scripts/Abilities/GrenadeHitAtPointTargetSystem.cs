/*
 * Marks a grenade as hit once it arrives on its trajectory point.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GrenadeHitAtPointTargetSystem : ReactiveSystem<AbilityEntity> {
    public GrenadeHitAtPointTargetSystem(Contexts contexts, Services services) : base(contexts.ability) {
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.ArrivedOnTrajectoryPoint);
    }

    protected override bool Filter(AbilityEntity entity) {
        // Skipping grenades that are already hit means each grenade is flagged once, even if the
        // arrival flag is collected again.
        return entity.hasGrenadeElement && entity.isArrivedOnTrajectoryPoint && !entity.isHit;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (AbilityEntity ability in entities) {
            ability.isHit = true;
        }
    }
}
