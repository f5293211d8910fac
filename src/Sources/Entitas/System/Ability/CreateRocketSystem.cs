/*
 * Fires one rocket for each Rocket preparation. The target comes from a
 * ForwardCarThenClosestSelector built from the contexts, the caster and CardType.Ghost. When no
 * target is found, the preparation is consumed without a launch. Otherwise one rocket entity is
 * built from the level's info, placed at the emitter's appear root and parented to the game root.
 * It then gets launch and flight sounds and a target indicator.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class CreateRocketSystem : ReactiveSystem<AbilityEntity>
{
    private readonly Contexts contexts;
    private readonly CarsAbilityService carsAbilityService;
    private readonly SoundService soundService;
    
    public CreateRocketSystem(Contexts contexts, Services services)
    :
        base(contexts.ability)
    {
        this.contexts = contexts;
        
        carsAbilityService = services.CarsAbilityService;
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context
            .CreateCollector(
                AbilityMatcher
                    .AllOf(AbilityMatcher.AbilityPreparation)
                    .NoneOf(AbilityMatcher.TimeRemaining)
            );
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return 
            entity.hasAbilityPreparation && 
            entity.abilityPreparation.card == CardType.Rocket &&
            !entity.hasTimeRemaining;

    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var e in entities)
        {
            var card = e.abilityPreparation.card;
            
            // Marked destroyed before the null check so the preparation is consumed even when the
            // continue below skips the launch.
            e.isDestroyed = true;

            var targetCar = new ForwardCarThenClosestSelector(contexts, e.handler.value, CardType.Ghost).GetCar(card);

            // No target means no rocket, no sounds and no indicator for this preparation.
            if (targetCar == null) continue;
            
            // Info is read only after a target is found; the preparation's level selects it.
            var info = ((RocketAbilityData)Data.Cards.GetCardAbilityData(card)).GetInfo(e.level.value);
            
            var emitterEntity = carsAbilityService.GetEmitterForAbilityWithType(e, e.emitter.type);
            var abilityEntity = contexts.ability.CreateEntity();
            abilityEntity.isRocketElement = true;
            abilityEntity.AddRocketInfo(info);
            // Launch delay is info.launchTime alone, without the per-target and per-rocket offsets
            // the swarm adds.
            abilityEntity.AddRocketLaunch(info.launchTime);
            // Horizontal launch velocity is carsMotionWorld.speed plus info.launchVelocity.x; the
            // vertical part is used unchanged.
            abilityEntity.AddRocketLaunchVelocity(new Vector2(contexts.motion.carsMotionWorld.speed + info.launchVelocity.x,info.launchVelocity.y));
            abilityEntity.AddRocketVelocityStopSpeed(info.stopTime);
            abilityEntity.AddCard(card);
            abilityEntity.AddLevel(e.level.value);
            abilityEntity.AddHandler(e.handler.value);
            abilityEntity.AddTarget(targetCar);
            abilityEntity.AddSpeed(info.speed);
            abilityEntity.AddAsset(Data.Assets.abilityElements[AbilityElementType.Rocket]);
            abilityEntity.AddParent(SingletonMonoBehaviour<GameController>.Instance.Game, false);
            abilityEntity.AddPosition(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(card).position);
            // The hit speed curve is stored as Slowdown on the rocket itself, to be applied with
            // the hit.
            abilityEntity.AddSlowdown(info.rocketHitSpeedCurve);
            abilityEntity.isPoolView = true;
            
            soundService.PlaySound("rocket_shooted");
            soundService.PlaySound("rocket_set_target");
            soundService.PlaySoundAbility("rocket_flight", abilityEntity);
            
            carsAbilityService.CreateTargetIndicatorForRocketAbility(abilityEntity, targetCar);
        }
    }
}
