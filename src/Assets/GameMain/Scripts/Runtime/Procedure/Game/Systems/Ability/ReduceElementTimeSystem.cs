/*
 * Counts down TimeRemaining on every ability entity, scaled by TimeScale when present, and removes
 * the component at zero or below. Entities flagged DestroyOnTimeRemainingRemove are also marked
 * destroyed. Other systems react to that removal, such as the beacon explosion and the end of
 * energy speed-up.
 */
using Entitas;
using System.Collections.Generic;

public sealed class ReduceElementTimeSystem : IExecuteSystem 
{
    private readonly ITimeService timeService;
    private readonly IGroup<AbilityEntity> timedElements;
    private readonly List<AbilityEntity> timedElementsBuffer;

    public ReduceElementTimeSystem(Contexts contexts, Services services)
    {
        timeService = services.TimeService;
        timedElements = contexts.ability.GetGroup(AbilityMatcher.TimeRemaining);
        timedElementsBuffer = new List<AbilityEntity>();
    }

    public void Execute()
    {
        var deltaTime = timeService.DeltaTime();
        // Buffered copy, because removing TimeRemaining takes the entity out of the group during
        // the loop.
        foreach (AbilityEntity abilityEntity in timedElements.GetEntities(timedElementsBuffer))
        {
            // Replace, rather than writing the field directly, so the change reaches TimeRemaining
            // listeners and collectors.
            abilityEntity.ReplaceTimeRemaining(abilityEntity.timeRemaining.value - deltaTime * (!abilityEntity.hasTimeScale ? 1 : abilityEntity.timeScale.value));
            if (abilityEntity.timeRemaining.value <= 0)
            {
                abilityEntity.RemoveTimeRemaining();
                if (abilityEntity.isDestroyOnTimeRemainingRemove)
                {
                    abilityEntity.isDestroyed = true;
                }
            }
        }
    }
}
