/*
 * Turns a prepared Beacon card into a flying beacon element aimed at another car. The trigger
 * collects every ability entity that has a preparation and no remaining time, and Filter narrows
 * that to Beacon cards. Execute uses up the preparation entity and asks a selector for a target
 * car. When one is found, it spawns a pooled ability entity with the card, level, handler, target,
 * start position at the emitter's appear root, speed and a rocket trajectory, then plays the
 * launch sound tied to that entity.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;


public sealed class CreateBeaconSystem : ReactiveSystem<AbilityEntity> {
    readonly Contexts contexts;
    readonly Services services;

    readonly SoundService soundService;
    readonly CarsAbilityService carsAbilityService;

    public CreateBeaconSystem(Contexts contexts, Services services) : base(contexts.ability) {
        this.contexts = contexts;
        this.services = services;
        soundService = services.SoundService;
        carsAbilityService = services.CarsAbilityService;
    }

    /// <summary>
    /// Entities are collected when they enter the group of preparations without a timer. That
    /// happens either when a preparation is added or when a timer is removed from one.
    /// </summary>
    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(
                   AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation).NoneOf(AbilityMatcher.TimeRemaining)
               );
    }

    protected override bool Filter(AbilityEntity entity) {
        // The check is repeated here because collected entities wait until Execute and may have
        // changed. Every creation system shares this trigger, so this is also where other card
        // types are dropped.
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Beacon && !entity.hasTimeRemaining;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity abilityEntity in entities) {
            CardType type = abilityEntity.abilityPreparation.card;
            // The preparation is marked destroyed before the target check, so a cast that finds no
            // target is still used up.
            abilityEntity.isDestroyed = true;


            var target = new ForwardCarThenClosestSelector(contexts, abilityEntity.handler.value, CardType.Roll, CardType.Ghost).GetCar(type);

            if (target == null) {
                continue;
            }

            BeaconAbilityInfo abilityInfo = ((BeaconAbilityData) Data.Cards.GetCardAbilityData(type)).GetInfo(abilityEntity.level.value);
            EmitterEntity emitterEntity = carsAbilityService.GetEmitterForAbilityWithType(abilityEntity, abilityEntity.emitter.type);

            AbilityEntity entity = contexts.ability.CreateEntity();
            entity.isBeaconElement = true;
            entity.AddCard(type);
            entity.AddLevel(abilityEntity.level.value);
            entity.AddHandler(abilityEntity.handler.value);
            entity.AddTarget(target);
            entity.AddAsset(Data.Assets.abilityElements[AbilityElementType.Beacon]);
            entity.AddParent(GameController.Instance.Game, false);
            entity.AddPosition(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(type).position);
            entity.AddSpeed(abilityInfo.speed);
            entity.AddAbilityTrajectory(new RocketTrajectory(1.8f, 2f));
            entity.isPoolView = true;

            soundService.PlaySoundAbility("beacon_shooted", entity);
        }
    }
}
