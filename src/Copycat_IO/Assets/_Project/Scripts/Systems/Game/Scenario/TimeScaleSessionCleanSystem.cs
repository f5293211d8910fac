/*
 * Destroys scenario time-scale entities bound to a game entity once that entity stops being a
 * session. Each entity with Curve, GameTarget and TimeRemaining whose GameTarget is the game
 * entity that lost Session is destroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class TimeScaleSessionCleanSystem : ReactiveSystem<GameEntity>
{
    private readonly IGroup<ScenarioEntity> gameTimeScales;
    
    private readonly List<ScenarioEntity> timeScalesBuffer;
    
    public TimeScaleSessionCleanSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        gameTimeScales = contexts.scenario.GetGroup(ScenarioMatcher.AllOf(
            ScenarioMatcher.Curve, ScenarioMatcher.GameTarget, ScenarioMatcher.TimeRemaining));

        timeScalesBuffer = new List<ScenarioEntity>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Session.Removed());
    }

    protected override bool Filter(GameEntity entity)
    {
        // Filters out game entities that regained Session before this system ran.
        return !entity.isSession;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var game in entities)
        {
            // A buffer copy is walked because Destroy changes the group's contents.
            foreach (var timeScale in gameTimeScales.GetEntities(timeScalesBuffer))
            {
                if (timeScale.gameTarget.value == game)
                {
                    timeScale.Destroy();
                }
            }
        }
    }
}
