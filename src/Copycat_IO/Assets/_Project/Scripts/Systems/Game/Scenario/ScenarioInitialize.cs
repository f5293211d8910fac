/*
 * Loads the tutorial scenario, if any, at startup and turns its action list into the running
 * timeline when a session begins. Initialize first sets the default car count. When a tutorial is
 * active and a resource is mapped for the current tutorial type, it stores the loaded scenario
 * definition and replaces the car count with the scenario's.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public class ScenarioInitializeSystem : ReactiveSystem<GameEntity>, IInitializeSystem
{
    private readonly Contexts contexts;
    
    public ScenarioInitializeSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        this.contexts = contexts;
    }

    public void Initialize()
    {
        contexts.car.ReplaceCarsCount(Data.Cars.carsCount);

        if (contexts.game.hasTutorial && Data.Assets.tutorialScenarios
                .TryGetValue(Data.Tutorial.CurrentTutorialType, out var scenarioResource))
        {
            var scenario = Resources.Load<ScenarioDef>(scenarioResource);
            contexts.scenario.SetScenarioDef(scenario);
            contexts.car.ReplaceCarsCount(scenario.carsCount);
        }
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Session);
    }

    protected override bool Filter(GameEntity entity)
    {
        return contexts.scenario.hasScenarioDef && entity.isSession;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        // The list is copied so that popping actions from the timeline leaves the loaded asset's
        // list untouched.
        var actions = new List<IScenarioAction>(contexts.scenario.scenarioDef.value.timelineActions);
        contexts.scenario.SetTimeline(actions);
    }
}
