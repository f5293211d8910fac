/*
 * Runs the scenario timeline one action at a time. It destroys scenario action entities once they
 * are Finished. Whenever no unfinished action entities remain, it takes the first action off the
 * timeline and lets it create its own entities. When the list is used up, the timeline and the
 * scenario definition are removed together.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ScenarioTimelineUpdateSystem : ReactiveSystem<ScenarioEntity>
{
    private readonly Contexts contexts;

    private readonly IGroup<ScenarioEntity> activeActions;
    
    private readonly Services services;

    public ScenarioTimelineUpdateSystem(Contexts contexts, Services services) : base(contexts.scenario)
    {
        this.contexts = contexts;

        activeActions = contexts.scenario.GetGroup(
            ScenarioMatcher.AllOf(ScenarioMatcher.ScenarioAction).NoneOf(ScenarioMatcher.Finished));
        
        this.services = services;
    }

    protected override ICollector<ScenarioEntity> GetTrigger(IContext<ScenarioEntity> context)
    {
        return context.CreateCollector(
            ScenarioMatcher.Timeline.Added(), 
            ScenarioMatcher.ScenarioAction.Added(), 
            ScenarioMatcher.Finished.Added());
    }

    protected override bool Filter(ScenarioEntity entity)
    {
        return entity.hasTimeline || (entity.isScenarioAction && entity.isFinished);
    }

    protected override void Execute(List<ScenarioEntity> entities)
    {
        // The collected list is walked in reverse. The timeline entity itself is not Finished and
        // is skipped.
        for (var i = entities.Count - 1; i >= 0; i--)
        {
            if (entities[i].isFinished)
            {
                entities[i].Destroy();
            }
        }

        // Example: with a timeline of [A, B], setting it starts A. When A's entities are finished
        // and destroyed, B starts, and the list, now empty, removes the timeline.
        if (contexts.scenario.hasTimeline && activeActions.count == 0)
        {
            var actions = contexts.scenario.timeline.actions;
            
            if (actions.Count > 0)
            {
                var action = actions[0];
                actions.RemoveAt(0);
                action.CreateEntities(contexts, services);
            }

            if (actions.Count == 0)
            {
                contexts.scenario.RemoveTimeline();
                contexts.scenario.RemoveScenarioDef();
            }
        }
    }
}
