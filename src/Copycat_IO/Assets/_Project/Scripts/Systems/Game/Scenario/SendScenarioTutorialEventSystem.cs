/*
 * For each scenario entity that gains a TutorialEvent, sends one analytics event with that name
 * and no parameters, then marks the entity Finished.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SendScenarioTutorialEventSystem : ReactiveSystem<ScenarioEntity>
{
    private readonly AnalyticsService analyticsService;
    
    public SendScenarioTutorialEventSystem(Contexts contexts, Services services) : base(contexts.scenario)
    {
        analyticsService = services.AnalyticsService;
    }

    protected override ICollector<ScenarioEntity> GetTrigger(IContext<ScenarioEntity> context)
    {
        // A collector built from a bare matcher reacts to additions only.
        return context.CreateCollector(ScenarioMatcher.TutorialEvent);
    }

    protected override bool Filter(ScenarioEntity entity)
    {
        return entity.hasTutorialEvent;
    }

    protected override void Execute(List<ScenarioEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            analyticsService.CreateFirebaseEvent(entities[i].tutorialEvent.name, null);
            
            entities[i].isFinished = true;
        }
    }
}
