/*
 * Ends absorbing abilities whose AbsorbingAmount has reached zero or below while their car is not
 * destroyed. A HealingShield removes the car's HealingShield component, and an AbsorbingShield
 * clears the car's flag; each picks a destroy VFX. A 2.5-second VFX entity is spawned only when an
 * asset was picked and the ability has an Emitter. Every matched ability entity is destroyed,
 * whatever its card.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RemoveAbilityByAbsorbingAmountSystem : ReactiveSystem<AbilityEntity>
{
    public RemoveAbilityByAbsorbingAmountSystem(Contexts contexts, Services services)
        :
        base(contexts.ability)
    {
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context
            .CreateCollector(
                AbilityMatcher
                    .AllOf(
                        AbilityMatcher.Card,
                        AbilityMatcher.AbsorbingAmount,
                        AbilityMatcher.Handler)
            );
    }

    /// <summary>
    /// Only amounts at or below zero pass, and abilities whose car is already marked destroyed are
    /// left alone.
    /// </summary>
    protected override bool Filter(AbilityEntity entity)
    {
        return 
            entity.hasCard &&
            entity.hasAbsorbingAmount &&
            entity.hasHandler &&
            !entity.handler.value.isDestroyed && 
            entity.absorbingAmount.value <= 0;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            // Stays empty for card types other than the two below, so such abilities are destroyed
            // without a VFX.
            string abilityAssetId = string.Empty;
            
            switch (entities[i].card.type)
            {
                case CardType.HealingShield:
                    entities[i].handler.value.RemoveHealingShield();
                    
                    abilityAssetId = Data.Assets.abilityVfx[AbilityVfxType.HealingShieldDestroy];
                    
                    break;
                
                case CardType.AbsorbingShield:
                    entities[i].handler.value.isAbsorbingShield = false;
                    
                    abilityAssetId = Data.Assets.abilityVfx[AbilityVfxType.AbsorbingShieldDestroy];

                    break;
            }
            
            
            // Requires both an asset and an Emitter on the ability; the new entity reuses the
            // ability's emitter type rather than a parent transform.
            if(!string.IsNullOrEmpty(abilityAssetId) && entities[i].hasEmitter) 
            {
                var abilityEntity = Contexts.sharedInstance.ability.CreateEntity();
                abilityEntity.AddAsset(abilityAssetId);
                abilityEntity.AddEmitter(entities[i].emitter.type);
                abilityEntity.AddTimeRemaining(2.5f);
                abilityEntity.isDestroyOnTimeRemainingRemove = true;
            }
            
            // Destroyed whether or not its card matched the switch.
            entities[i].isDestroyed = true;
        }
    }
}
