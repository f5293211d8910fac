/*
 * Turns each prepared HealingShield ability into an active shield. It applies the level's damage
 * multiplier to the owning car and spawns a timed ability entity that carries the idle VFX and the
 * absorbing amount. That entity sits under the emitter's appear root for the card. A sound plays
 * and the preparation entity is destroyed. The spawned entity keeps Handler, Card and
 * AbsorbingAmount, so RemoveAbilityByAbsorbingAmountSystem can end it when the amount runs out,
 * and RemoveAbilityByTimeSystem can end it once its TimeRemaining is removed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateHealingShieldSystem : ReactiveSystem<AbilityEntity>
{
    private readonly AbilityContext abilityContext;
    
    private readonly CarsAbilityService carsAbilityService;
    private readonly SoundService soundService;
    
    public CreateHealingShieldSystem(Contexts contexts, Services services)
    :
        base(contexts.ability)
    {
        abilityContext = contexts.ability;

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
        // Rechecks the trigger conditions when Execute runs and narrows them to the HealingShield
        // card, so other prepared cards are left to their own create systems.
        return 
            entity.hasAbilityPreparation &&
            entity.abilityPreparation.card == CardType.HealingShield &&
            !entity.hasTimeRemaining;

    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            CardType card                   = entities[i].abilityPreparation.card;
            // The card's ability data is cast to the HealingShield type, and the preparation's
            // level selects the info that supplies the multiplier, duration and absorbing amount.
            HealingShieldAbilityInfo info   = ((HealingShieldAbilityData)Data.Cards.GetCardAbilityData(card)).GetInfo(entities[i].level.value); 
            
            entities[i].handler.value.AddHealingShield(info.damageMultiplier);

            // The emitter is picked by the preparation's emitter type; its appear root for this
            // card becomes the VFX parent below.
            EmitterEntity emitterEntity = carsAbilityService.GetEmitterForAbilityWithType(entities[i], entities[i].emitter.type);
            
            var abilityEntity = abilityContext.CreateEntity();
            abilityEntity.isHealingShieldElement = true;
            abilityEntity.AddHandler(entities[i].handler.value);
            // When this TimeRemaining is removed, RemoveAbilityByTimeSystem removes the car's
            // HealingShield and spawns the destroy VFX.
            abilityEntity.AddTimeRemaining(info.duration);
            abilityEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.HealingShieldIdle]);
            abilityEntity.AddAbsorbingAmount(info.absorbingAmount);
            abilityEntity.AddCard(card);
            abilityEntity.AddParent(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(card), false);
            
            abilityEntity.isDestroyOnTimeRemainingRemove = true;
            abilityEntity.isPoolView = true;
            
            soundService.PlaySoundAbility("healing_shield_activated", abilityEntity);
            
            entities[i].isDestroyed = true;
        }
    }
}
