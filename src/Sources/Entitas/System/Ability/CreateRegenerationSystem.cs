/*
 * Activates each prepared Regeneration ability. It changes the owning car's speed by
 * info.slowSpeed for info.duration. It then spawns a timed VFX entity holding the regeneration
 * info, parented to the appear root of the caster's emitter. A sound plays and the preparation
 * entity is destroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateRegenerationSystem : ReactiveSystem<AbilityEntity>
{
    private readonly AbilityContext abilityContext;

    private readonly CarsMotionService carsMotionService;
    private readonly CarsAbilityService carsAbilityService;
    private readonly SoundService soundService;
    
    public CreateRegenerationSystem(Contexts contexts, Services services)
    :
        base(contexts.ability)
    {
        abilityContext = contexts.ability;

        carsMotionService = services.CarsMotionService;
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
            entity.abilityPreparation.card == CardType.Regeneration &&
            !entity.hasTimeRemaining;

    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var e in entities)
        {
            var card = e.abilityPreparation.card;
            // The ability data is cast to the Regeneration type; the preparation's level selects
            // the speed change, the duration and the info stored on the VFX entity.
            var info = ((RegenerationAbilityData)Data.Cards.GetCardAbilityData(card)).GetInfo(e.level.value); 

            // The card is passed along with the speed change. The same info.duration is used for
            // TimeRemaining below, so the speed effect and the visual are given equal lengths.
            carsMotionService.ApplyDeltaSpeed(e.handler.value, info.slowSpeed, info.duration, card);

            // The emitter follows the preparation's own emitter type, and its appear root for this
            // card parents the VFX.
            var emitterEntity = carsAbilityService.GetEmitterForAbilityWithType(e, e.emitter.type);

            var abilityEntity = abilityContext.CreateEntity();
            abilityEntity.AddRegeneration(info);
            abilityEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.Regeneration]);
            abilityEntity.AddHandler(e.handler.value);
            abilityEntity.AddParent(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(card), false);
            // With isDestroyOnTimeRemainingRemove set, the regeneration entity's lifetime is
            // bounded by info.duration.
            abilityEntity.AddTimeRemaining(info.duration);
            
            abilityEntity.isDestroyOnTimeRemainingRemove = true;
            abilityEntity.isPoolView = true;

            soundService.PlaySoundAbility("regeneration_activated", abilityEntity);
            
            e.isDestroyed = true;
        }
    }
}
