/*
 * Cascades destruction within abilities: when an ability entity is flagged destroyed, every
 * ability whose abilityHandler is that entity is flagged too.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyHandledByAbilityEntitiesSystem : ReactiveSystem<AbilityEntity> {
    readonly IGroup<AbilityEntity> handledByAbilitiesEntities;

    public DestroyHandledByAbilityEntitiesSystem(Contexts contexts, Services services) : base(contexts.ability) {
       handledByAbilitiesEntities = contexts.ability.GetGroup(AbilityMatcher.AbilityHandler);
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.Destroyed);
    }

    protected override bool Filter(AbilityEntity entity) {
        // Drops entities whose flag was cleared after collection.
        return entity.isDestroyed;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        for (int i = 0, count = entities.Count; i < count; i++) {
            foreach (var entity in handledByAbilitiesEntities) {
                if (entity.isDestroyed) {
                    continue;
                }

                if (entity.abilityHandler.value == entities[i]) {
                    // Entities flagged here are collected for the next run, so deeper chains are
                    // destroyed one level per run.
                    entity.isDestroyed = true;
                }
            }
        }
    }
}
