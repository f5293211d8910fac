using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// Resolves a shock bullet when it reaches its trajectory point. A target with neither Shield nor
/// FlashImmortality gets the level's speed curve and a Success result; otherwise only a Blocked
/// result is recorded. In both cases a hit VFX is attached to the target's view for the level's
/// duration. Impact and charge sounds play on the target and the shooter, and the bullet is flagged
/// destroyed.
/// </summary>
public sealed class CreateShockSystem : ReactiveSystem<AbilityEntity>
{
    readonly AbilityContext abilityContext;
    readonly CarsMotionService carsMotionService;
    readonly AbilityResultService abilityResultService;
    readonly SoundService soundService;

    public CreateShockSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        abilityContext = contexts.ability;
        carsMotionService = services.CarsMotionService;
        abilityResultService = services.AbilityResultService;
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        // Fires on the addition of ArrivedOnTrajectoryPoint, so each arrival is collected once.
        return context.CreateCollector(AbilityMatcher.ArrivedOnTrajectoryPoint.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // hasShockShot and the Shock card type keep other projectiles that arrive on trajectory
        // points out of this system.
        return entity.hasShockShot && entity.isArrivedOnTrajectoryPoint && entity.hasTarget && 
			   entity.card.type == CardType.Shock;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var entity in entities)
        {
            var cardAbilityData = (ShockAbilityData) Data.Cards.GetCardAbilityData(entity.card.type);
            var info = cardAbilityData.GetInfo(entity.level.value);

            var target = entity.target.value;
            
            // Either protection blocks the speed curve completely, but a result entity is still
            // created to report the attempt.
            if (!target.hasShield &&  !target.hasFlashImmortality)
            {
                carsMotionService.ApplySpeedCurve(target, info.speedCurve);
                abilityResultService.CreateAbilityResultWithSuccess(AbilityResultSuccessComponent.Type.Success, entity.handler.value, target, entity.card.type);
            }
            else
            {
                abilityResultService.CreateAbilityResultWithSuccess(AbilityResultSuccessComponent.Type.Blocked, entity.handler.value, target, entity.card.type);
            }
			
            var shockHitVfx = abilityContext.CreateEntity();
            shockHitVfx.isShockHitElement = true;
            shockHitVfx.AddTarget(target);
            // The hit effect lasts the same duration as the level's shock info and is destroyed
            // when its timer is removed.
            shockHitVfx.AddTimeRemaining(info.duration);
            shockHitVfx.AddAsset(Data.Assets.abilityVfx[info.hitEffect]);
            // Attached to the target's view transform and started at the target's current
            // position.
            shockHitVfx.AddParent(target.view.value.Transform, true);
            shockHitVfx.AddPosition(target.position.value);
            shockHitVfx.isDestroyOnTimeRemainingRemove = true;
            shockHitVfx.isPoolView = true;
            
            soundService.PlaySoundCar(Sounds.shock_consequence_electric, target);
            soundService.PlaySoundCar(Sounds.shock_charge_activated, entity.handler.value);
            
            entity.isDestroyed = true;
        }
    }
}
