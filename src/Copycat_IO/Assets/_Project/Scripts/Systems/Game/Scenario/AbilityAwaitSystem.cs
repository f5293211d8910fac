/*
 * Finishes scenario steps that wait for a given ability to appear on a given target. Whenever an
 * ability entity gains Card and also has Handler, every awaiting entity with a matching ability
 * type and target is marked Finished.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AbilityAwaitSystem : ReactiveSystem<AbilityEntity>
{
    private readonly IGroup<ScenarioEntity> abilityAwaits;

    public AbilityAwaitSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        abilityAwaits = contexts.scenario.GetGroup(ScenarioMatcher.AllOf(ScenarioMatcher.AbilityAwait, ScenarioMatcher.Target));
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.Card.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return entity.hasCard && entity.hasHandler;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var ability in entities)
        {
            foreach (var await in abilityAwaits)
            {
                // One ability can finish several awaits. An await with no match stays open for
                // later abilities.
                if (ability.card.type != await.abilityAwait.abilityType || ability.handler.value != await.target.value)
                {
                    continue;
                }

                await.isFinished = true;
            }
        }
    }
}
