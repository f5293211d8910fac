/*
 * Launches a frozen rocket at a target car for a prepared FrozenRocket card. Execute uses up the
 * preparation, asks a selector for a target, and skips the cast if none is found. Otherwise it
 * creates a pooled rocket entity with the level's info, launch timer, speed, start position at the
 * emitter's appear root and an initial launch velocity. It then plays the rocket's sounds and asks
 * the ability service for a target indicator on the chosen car.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;


public sealed class CreateFrozenRocketSystem : ReactiveSystem<AbilityEntity> {
    readonly Contexts contexts;

    readonly SoundService soundService;
    readonly CarsAbilityService carsAbilityService;

    public CreateFrozenRocketSystem(Contexts contexts, Services services) : base(contexts.ability) {
        this.contexts = contexts;
        soundService = services.SoundService;
        carsAbilityService = services.CarsAbilityService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(
                   AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation).NoneOf(AbilityMatcher.TimeRemaining)
               );
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.FrozenRocket && !entity.hasTimeRemaining;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        for (int i = 0, count = entities.Count; i < count; i++) {
            CardType type = entities[i].abilityPreparation.card;

            // Destroyed before the target check, so a cast that finds no target is still used up.
            entities[i].isDestroyed = true;

            var target = new ForwardCarThenClosestSelector(contexts, entities[i].handler.value, CardType.Roll, CardType.Ghost).GetCar(type);

            if (target == null) {
                continue;
            }

            FrozenRocketAbilityInfo abilityInfo = ((FrozenRocketAbilityData) Data.Cards.GetCardAbilityData(type)).GetInfo(entities[i].level.value);
            EmitterEntity emitterEntity = carsAbilityService.GetEmitterForAbilityWithType(entities[i], entities[i].emitter.type);

            AbilityEntity entity = contexts.ability.CreateEntity();
            entity.isFrozenRocketElement = true;
            entity.AddRocketInfo(abilityInfo);
            entity.AddRocketLaunch(abilityInfo.launchTime);
            entity.AddCard(type);
            entity.AddLevel(entities[i].level.value);
            entity.AddHandler(entities[i].handler.value);
            entity.AddTarget(target);
            entity.AddSpeed(abilityInfo.speed);
            entity.AddAsset(Data.Assets.abilityElements[AbilityElementType.FrozenRocket]);
            entity.AddParent(GameController.Instance.Game, false);
            entity.AddPosition(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(type).position);
            // The horizontal launch speed adds the cars' shared world speed to the configured one.
            // A world speed of 20 and a launch velocity of (5, 3) give (25, 3).
            entity.AddRocketLaunchVelocity(new Vector2(contexts.motion.carsMotionWorld.speed + abilityInfo.launchVelocity.x, abilityInfo.launchVelocity.y));
            entity.AddRocketVelocityStopSpeed(abilityInfo.stopTime);
            entity.isPoolView = true;

            soundService.PlaySound("frozen_rocket_set_target");
            soundService.PlaySoundAbility("frozen_rocket_shooted", entity);
            soundService.PlaySoundAbility("frozen_rocket_flight", entity);

            // An indicator is only made for casts that found a target, because the others left the
            // loop earlier.
            carsAbilityService.CreateTargetIndicatorForRocketAbility(entity, target);
        }
    }
}
