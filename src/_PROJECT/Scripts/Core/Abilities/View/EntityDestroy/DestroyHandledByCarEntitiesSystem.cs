/*
 * When a car entity is flagged destroyed, flags destroyed what that car handles: the listed
 * ability kinds, UI entities, cards and emitters whose handler is the car. Mines and spikes are
 * exempt unless they carry ElementBlink, so they can outlive their owner. Each group is scanned in
 * full for every destroyed car.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyHandledByCarEntitiesSystem : ReactiveSystem<CarEntity> {
    /// <summary>
    /// Abilities with a Handler and at least one of the listed kinds; other handled abilities are
    /// not touched here.
    /// </summary>
    readonly IGroup<AbilityEntity> abilitiesWithHandler;
    readonly IGroup<UiEntity> uiElementsWithHandler;
    readonly IGroup<CardEntity> cardsWithHandler;
    readonly IGroup<EmitterEntity> emittersWithHandler;

    public DestroyHandledByCarEntitiesSystem(Contexts contexts, Services services) : base(contexts.car) {
        abilitiesWithHandler = contexts.ability.GetGroup(AbilityMatcher
                .AllOf(
                    AbilityMatcher.Handler
                )
                .AnyOf(
                    AbilityMatcher.AbilityPreparation,
                    AbilityMatcher.AbilityPreparationExplosion,
                    AbilityMatcher.MineElement,
                    AbilityMatcher.SpikesElement,
                    AbilityMatcher.Regeneration,
                    AbilityMatcher.DroneElement,
                    AbilityMatcher.Flamethrower,
                    AbilityMatcher.ShockShot,
                    AbilityMatcher.SmartRocketElement,
                    AbilityMatcher.AbsorbingTurboElement,
                    AbilityMatcher.AtomicRocketElement,
                    AbilityMatcher.HarpoonElement,
                    AbilityMatcher.FrozenRocketElement,
                    AbilityMatcher.AbilityTrail,
                    AbilityMatcher.GrenadeVolley,
                    AbilityMatcher.TurboElement,
                    AbilityMatcher.BoomJumpTrail,
                    AbilityMatcher.FrozenRocketEffect
                )
            );
        // Every UI entity with a Handler, with no kind filter.
        uiElementsWithHandler = contexts.ui.GetGroup(UiMatcher.Handler);
        // Cards need both Card and Handler, and emitters likewise need Emitter and Handler.
        cardsWithHandler = contexts.card.GetGroup(CardMatcher
            .AllOf(
                 CardMatcher.Card,
                 CardMatcher.Handler
            )
            );
        emittersWithHandler = contexts.emitter.GetGroup(EmitterMatcher
             .AllOf(
                EmitterMatcher.Emitter,
                EmitterMatcher.Handler
            )
         );
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.Destroyed);
    }

    /// <summary>
    /// Only entities that have the Car component and are still flagged destroyed are processed.
    /// </summary>
    protected override bool Filter(CarEntity entity) {
        return entity.hasCar && entity.isDestroyed;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var entity in entities) {
            foreach (var abEntity in abilitiesWithHandler) {
                if (abEntity.isDestroyed) {
                    continue;
                }

                if (abEntity.handler.value == entity) {
                    // Parsed as (not mine and not spikes) or blink. For example, a mine without
                    // ElementBlink stays, while a mine with it, or a trail, is flagged.
                    if (!abEntity.hasMineElement
                        && !abEntity.hasSpikesElement
                        || abEntity.hasElementBlink) // есть дополнительные стадии для эффекта
                    {
                        abEntity.isDestroyed = true;
                    }
                }
            }
            // Unlike the ability loop, UI, card and emitter entities are flagged without checking
            // whether they already are.
            foreach (var uiEntity in uiElementsWithHandler) {
                if (uiEntity.handler.value == entity) {
                    uiEntity.isDestroyed = true;
                }
            }
            foreach (var uiEntity in cardsWithHandler) {
                if (uiEntity.handler.value == entity) {
                    uiEntity.isDestroyed = true;
                }
            }
            foreach (var uiEntity in emittersWithHandler) {
                if (uiEntity.handler.value == entity) {
                    uiEntity.isDestroyed = true;
                }
            }
        }
    }
}
