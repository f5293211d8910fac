using System.Collections.Generic;
using Entitas;

/// <summary>
/// Activates TurboSlam by applying the level's speed curve to the handler car tagged with TurboSlam
/// and setting the car's TurboSlam flag. It spawns a slam VFX on the emitter root and a trail on
/// the car's view. Both last the level's duration and are destroyed when their timers end. Both
/// activation sounds are bound to the VFX entity, and the preparation is flagged destroyed. This
/// system does not clear the car flag.
/// </summary>
public sealed class CreateTurboSlamSystem : ReactiveSystem<AbilityEntity>
{
    readonly AbilityContext abilityContext;
    readonly CarsMotionService carsMotionService;
    readonly CarsAbilityService carsAbilityService;
    readonly SoundService soundService;

    public CreateTurboSlamSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        abilityContext = contexts.ability;
        carsMotionService = services.CarsMotionService;
        carsAbilityService = services.CarsAbilityService;
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.AbilityPreparation.NoneOf(AbilityMatcher.TimeRemaining));
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.TurboSlam  && entity.hasTimeRemaining == false;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var entity in entities)
        {
            var card = entity.abilityPreparation.card;
            var info = ((TurboSlamAbilityData) Data.Cards.GetCardAbilityData(card)).GetInfo(entity.level.value);
            carsMotionService.ApplySpeedCurve(entity.handler.value, info.speedCurve, CardType.TurboSlam);
            
            var emitter = carsAbilityService.GetEmitterForAbilityWithType(entity, entity.emitter.type);
			
            // Adds the car's TurboSlam flag, which raises its self-added event.
            entity.handler.value.isTurboSlam = true;
            
            var turboVfx = abilityContext.CreateEntity();
            turboVfx.isTurboSlamElement = true;
            turboVfx.AddHandler(entity.handler.value);
            turboVfx.AddTimeRemaining(info.duration);
            turboVfx.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.TurboSlam]);
            turboVfx.AddCard(card);
            turboVfx.AddLevel(entity.level.value);
            turboVfx.AddParent(emitter.abilityRootEmitter.value.GetAppearAbilityRoot(card), false);
            // Unlike the Turbo flame, this VFX is destroyed on expiry; it carries the TurboSlam
            // flag, not the Turbo one, so TurboTrailDetachSystem never matches it.
            turboVfx.isDestroyOnTimeRemainingRemove = true;
            turboVfx.isPoolView = true;
            
            var turboTrailEntity = abilityContext.CreateEntity();
            turboTrailEntity.AddAbilityTrail(card);
            turboTrailEntity.AddHandler(entity.handler.value);
            turboTrailEntity.AddTimeRemaining(info.duration);
            // Passes false where the Turbo trail passes true.
            turboTrailEntity.AddParent(entity.handler.value.view.value.Transform, false);
            turboTrailEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.TurboSlamTrail]);
            turboTrailEntity.isDestroyOnTimeRemainingRemove = true;
            turboTrailEntity.isPoolView = true;
            
            // Both sounds use the VFX entity, which lives for the slam duration.
            soundService.PlaySoundAbility(Sounds.turbo_slam_charge_activated, turboVfx);
            soundService.PlaySoundAbility(Sounds.turbo_slam_acceleration, turboVfx);
            
            entity.isDestroyed = true;
        }
    }
}
