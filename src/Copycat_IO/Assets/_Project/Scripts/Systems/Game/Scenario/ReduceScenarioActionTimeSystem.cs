/*
 * Ticks down every scenario entity that has TimeRemaining and marks it Finished when the time
 * reaches zero or below. In the cleanup phase, it removes the expired timers. Execute can iterate
 * the group directly because Replace keeps group membership. Cleanup removes the component, which
 * changes membership, so it iterates a buffer copy.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ReduceScenarioActionTimeSystem : IExecuteSystem, ICleanupSystem
{
    private readonly IGroup<ScenarioEntity> timedActions;
    
    private readonly List<ScenarioEntity> actionsBuffer;
    
    private readonly ITimeService timeService;

    public ReduceScenarioActionTimeSystem(Contexts contexts, Services services)
    {
        timedActions = contexts.scenario.GetGroup(ScenarioMatcher.TimeRemaining);

        actionsBuffer = new List<ScenarioEntity>();
        
        timeService = services.TimeService;
    }
    
    public void Execute()
    {
        var delta = timeService.DeltaTime();
        
        foreach (var timedAction in timedActions)
        {
            timedAction.ReplaceTimeRemaining(timedAction.timeRemaining.value - delta);
            
            if (timedAction.timeRemaining.value <= 0)
            {
                timedAction.isFinished = true;
            }
        }
    }

    public void Cleanup()
    {
        foreach (var timedAction in timedActions.GetEntities(actionsBuffer))
        {
            if (timedAction.timeRemaining.value <= 0)
            {
                timedAction.RemoveTimeRemaining();
            }
        }
    }
}
