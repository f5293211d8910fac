/*
 * When a rocket-type ability loses its Target, sets isTrigger on it. The exception is an atomic
 * rocket that has already received an ability target.
 */
using Entitas;
using System.Collections.Generic;

public sealed class TriggerAbilityByTargetRemovedSystem : ReactiveSystem<AbilityEntity>
{
    public TriggerAbilityByTargetRemovedSystem(Contexts contexts, Services services) : base(contexts.ability) { }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.Target.Removed());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // Rechecks that Target is still gone when this runs, and limits the system to the five
        // rocket element kinds.
        return !entity.hasTarget && (entity.isRocketElement || entity.isFrozenRocketElement || entity.isRocketSwarmElement || entity.isSmartRocketElement || entity.isAtomicRocketElement);
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        for (var i = 0; i < entities.Count; i++)
        {
            // An atomic rocket loses its car target during the area damage hand-off, which also
            // gives it an AbilityTarget; only losses without that hand-off trigger it.
            if (!entities[i].isAtomicRocketElement || !entities[i].hasAbilityTarget)
            {
                entities[i].isTrigger = true;
            }
        }
    }
}
