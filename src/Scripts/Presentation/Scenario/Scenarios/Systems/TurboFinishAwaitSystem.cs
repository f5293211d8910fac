/*
 * Watches for ability entities being destroyed. For each turbo-trail ability that has a handler,
 * it finishes every turbo-await scenario whose target equals that handler.
 */
using System.Collections.Generic;
using Entitas;

    public sealed class TurboFinishAwaitSystem : ReactiveSystem<AbilityEntity>
    {
        readonly IGroup<ScenarioEntity> turboFinishAwaits;

        public TurboFinishAwaitSystem(Contexts contexts, Services services) : base(contexts.ability)
        {
            turboFinishAwaits = contexts.scenario.GetGroup(ScenarioMatcher.AllOf(
                ScenarioMatcher.TurboFinishAwait,
                ScenarioMatcher.Target));
        }

        protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
        {
            // Triggered when Destroyed is added; Filter then checks isDestroyed again along with
            // the turbo trail type and the handler.
            return context.CreateCollector(AbilityMatcher.Destroyed);
        }

        protected override bool Filter(AbilityEntity entity)
        {
            return entity.hasAbilityTrail && entity.abilityTrail.type == CardType.Turbo &&
                   entity.hasHandler && entity.isDestroyed;
        }

        protected override void Execute(List<AbilityEntity> entities)
        {
            foreach (AbilityEntity ability in entities)
            {
                foreach (ScenarioEntity entity in turboFinishAwaits)
                {
                    // A single destroyed ability can finish several scenarios that share the same
                    // target.
                    if (entity.target.value == ability.handler.value)
                        entity.isFinished = true;
                }
            }
        }
    }
