/*
 * Reverts an ability's effect on its car after the ability's TimeRemaining is removed, for the
 * card types listed in filterTypes. HealingShield, AbsorbingShield, AbsorbingTurbo and Shield also
 * spawn a destroy VFX under the appear root of the car's Generator emitter, lasting
 * timeParticleRemove. FrozenRocket, TurboSlam and Beacon only clear a flag on the car. This system
 * does not mark the ability entity destroyed.
 */
using System;
using System.Collections.Generic;
using Entitas;

public sealed class RemoveAbilityByTimeSystem : ReactiveSystem<AbilityEntity>
{
    private readonly CarsAbilityService carsAbilityService;

    /// <summary>
    /// Only abilities whose card type is in this list reach Execute.
    /// </summary>
    private readonly CardType[] filterTypes = 
    {
        CardType.HealingShield,
        
        CardType.AbsorbingShield,
        CardType.AbsorbingTurbo,
        CardType.Shield,
        CardType.FrozenRocket,
        CardType.Beacon,
        CardType.TurboSlam
    };
    
    public RemoveAbilityByTimeSystem(Contexts contexts, Services services)
        :
        base(contexts.ability)
    {
        carsAbilityService = services.CarsAbilityService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context
            .CreateCollector(
                AbilityMatcher.TimeRemaining.Removed()
            );
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // Rechecks that TimeRemaining is still absent, so an entity whose timer was added again
        // before Execute is skipped.
        return
            entity.hasCard &&
            entity.hasHandler &&
            !entity.hasTimeRemaining &&
            Array.Exists(filterTypes, t => t == entity.card.type);
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            string abilityAssetId = string.Empty;

            // Null means no VFX; it is set together with abilityAssetId for the four shield-like
            // cards.
            EmitterType? emitterType = null;
            
            switch (entities[i].card.type)
            {
                case CardType.HealingShield:
                    entities[i].handler.value.RemoveHealingShield();
                    abilityAssetId = Data.Assets.abilityVfx[AbilityVfxType.HealingShieldDestroy];
                    emitterType = EmitterType.Generator;
                    break;
                
                case CardType.Harpoon:
                    break;
                
                case CardType.AbsorbingShield:
                    entities[i].handler.value.isAbsorbingShield = false;
                    abilityAssetId = Data.Assets.abilityVfx[AbilityVfxType.AbsorbingShieldDestroy];
                    emitterType = EmitterType.Generator;
                    break;
                
                case CardType.AbsorbingTurbo:
                    entities[i].handler.value.RemoveAbsorbingTurbo();
                    abilityAssetId = Data.Assets.abilityVfx[AbilityVfxType.AbsorbingTurboDestroy];
                    emitterType = EmitterType.Generator;
                    break;
                
                case CardType.AtomicRocket:
                    break;
                
                case CardType.Shield:
                    entities[i].handler.value.RemoveShield();
                    abilityAssetId = Data.Assets.abilityVfx[AbilityVfxType.ShieldDestroy];
                    emitterType = EmitterType.Generator;
                    break;
                
                // These cases only clear a flag on the car and leave both the asset id and
                // emitterType unset, so no VFX spawns.
                case CardType.FrozenRocket:
                    entities[i].handler.value.isFrozenAbilitiesByRocket = false;
                    break;
                
                case CardType.TurboSlam:
                    entities[i].handler.value.isTurboSlam = false;
                    break;
                
                case CardType.Beacon:
                    entities[i].handler.value.isBeaconMark = false;
                    break;
            }

            // Both an asset and an emitter type are required before the VFX entity is built.
            if(!string.IsNullOrEmpty(abilityAssetId) && emitterType != null) 
            {
                var abilityEntity = Contexts.sharedInstance.ability.CreateEntity();
                // The emitter is looked up from the handler car, not from the ability entity,
                // using the type chosen in the switch.
                var emitterEntity = carsAbilityService.GetEmitterForAbilityWithType(entities[i].handler.value, emitterType.Value);

                abilityEntity.AddAsset(abilityAssetId);
                abilityEntity.AddParent(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(entities[i].card.type), false);
                abilityEntity.AddHandler(entities[i].handler.value);
                abilityEntity.AddTimeRemaining(Data.BalancingCommon.ability.timeParticleRemove);
                
                abilityEntity.isDestroyOnTimeRemainingRemove = true;
                abilityEntity.isPoolView = true;
            }
        }
    }
}
