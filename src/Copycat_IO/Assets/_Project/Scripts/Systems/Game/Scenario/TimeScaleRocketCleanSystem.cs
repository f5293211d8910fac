/*
 * Destroys scenario time-scale entities tied to an ability once that ability loses its rocket
 * element. When RocketElement is removed, every entity with Curve, AbilityTarget and TimeRemaining
 * that points at that ability is destroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class TimeScaleRocketCleanSystem : ReactiveSystem<AbilityEntity>
{
    private readonly IGroup<ScenarioEntity> abilityTimeScales;
    
    private readonly List<ScenarioEntity> timeScalesBuffer;
    
    public TimeScaleRocketCleanSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        abilityTimeScales = contexts.scenario.GetGroup(ScenarioMatcher.AllOf(
            ScenarioMatcher.Curve, ScenarioMatcher.AbilityTarget, ScenarioMatcher.TimeRemaining));

        timeScalesBuffer = new List<ScenarioEntity>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.RocketElement.Removed());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // Skips abilities whose rocket element was added back before this system ran.
        return !entity.isRocketElement;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var ability in entities)
        {
            // A buffer copy is iterated because destroying entities removes them from the group.
            foreach (var timeScale in abilityTimeScales.GetEntities(timeScalesBuffer))
            {
                if (timeScale.abilityTarget.value == ability)
                {
                    timeScale.Destroy();
                }
            }
        }
    }
}
