/*
 * Counts down DelayTime on every UI entity not marked destroyed, removing the component once time
 * runs out so its removal listeners fire.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UiDelayTimeReduceSystem : IExecuteSystem
{
    private readonly IGroup<UiEntity> delayedEntities;
    private readonly List<UiEntity> entitiesBuffer;

    private readonly ITimeService timeService;

    public UiDelayTimeReduceSystem(Contexts contexts, Services services)
    {
        delayedEntities = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.DelayTime).NoneOf(UiMatcher.Destroyed));
        entitiesBuffer = new List<UiEntity>();
        timeService = services.TimeService;
    }
    
    public void Execute()
    {
        float dt = timeService.DeltaTime();
        
        // Iterates a snapshot, since removing DelayTime drops the entity from the group.
        foreach (UiEntity entity in delayedEntities.GetEntities(entitiesBuffer))
        {
            float result = entity.delayTime.value - dt;
            // E.g. 0.3 with dt 0.5 gives -0.2, so the component is removed rather than set
            // negative.
            if (result <= 0)
            {
                entity.RemoveDelayTime();
            }
            else
            {
                entity.ReplaceDelayTime(result);
            }
        }
    }
}
