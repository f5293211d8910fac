/*
 * Resolves the Roll card for each preparation. It first detaches the incoming abilities aimed at
 * the caster whose card type is listed in the level's droppedAbilities, and a dropped Harpoon's
 * hook is reset to EmptyReel. It then adds a motion entity with a RollBodyEffector for the caster.
 * It spawns a 3-second rotation VFX under the Generator emitter, plays a jump sound and destroys
 * the preparation.
 */
using System;
using System.Collections.Generic;
using Entitas;

public sealed class CreateRollSystem : ReactiveSystem<AbilityEntity>
{
    private readonly AbilityContext abilityContext;
    private readonly MotionContext motionContext;
    
    private readonly CarsAbilityService carsAbilityService;
    private readonly SoundService soundService;

    /// <summary>
    /// Every ability entity with both Card and Target, scanned for the ones aimed at the rolling
    /// car.
    /// </summary>
    private readonly IGroup<AbilityEntity> targetedAbilities;
    /// <summary>
    /// Reused buffer, refilled by GetEntities for every preparation.
    /// </summary>
    private readonly List<AbilityEntity> abilitiesBuffer;
    
    public CreateRollSystem(Contexts contexts, Services services)
        :
        base(contexts.ability)
    {
        abilityContext = contexts.ability;
        motionContext = contexts.motion;
        
        carsAbilityService = services.CarsAbilityService;
        soundService = services.SoundService;

        targetedAbilities = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.Card, AbilityMatcher.Target));
        abilitiesBuffer = new List<AbilityEntity>();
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
            !entity.hasTimeRemaining &&
            entity.abilityPreparation.card == CardType.Roll;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            // The preparation's card and level pick the roll info, which supplies the dropped card
            // types and the body effector settings.
            var info = ((RollAbilityData)Data.Cards.GetCardAbilityData(entities[i].abilityPreparation.card)).GetInfo(entities[i].level.value);

            foreach (var ability in targetedAbilities.GetEntities(abilitiesBuffer))
            {
                // Reference comparison with the caster; abilities aimed at other cars keep their
                // target.
                if (ability.target.value != entities[i].handler.value) continue;
                
                // Only listed card types lose their target. If the list holds Harpoon, a harpoon
                // aimed at the caster is detached and reset to EmptyReel, while an unlisted card
                // keeps its target.
                if (Array.Exists(info.droppedAbilities, a => a == ability.card.type))
                {
                    // Removing Target takes the entity out of targetedAbilities, which does not
                    // disturb this loop because it walks the buffer filled beforehand.
                    ability.RemoveTarget();

                    if (ability.card.type == CardType.Harpoon)
                    {
                        ability.ReplaceHarpoonHookState(HarpoonHookState.EmptyReel);
                    }
                }
            }
            
            {
                var motionEntity = motionContext.CreateEntity();
                // The effector is built from the roll info and attached in the motion context;
                // Handler and Card link it to the caster and the card.
                motionEntity.AddBodyEffector(new RollBodyEffector(info));
                motionEntity.AddHandler(entities[i].handler.value);
                motionEntity.AddCard(entities[i].abilityPreparation.card);
                
                {
                    var abilityEntity = abilityContext.CreateEntity();
                    abilityEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.RollRotation]);
                    // VFX lifetime is fixed at 3 seconds, independent of level or info.
                    abilityEntity.AddTimeRemaining(3f);
                    // The parent always comes from the Generator emitter, not from the
                    // preparation's emitter type.
                    abilityEntity.AddParent(
                        carsAbilityService.GetEmitterForAbilityWithType(entities[i], EmitterType.Generator)
                            .abilityRootEmitter.value.GetAppearAbilityRoot(entities[i].abilityPreparation.card), false);
                    abilityEntity.AddHandler(entities[i].handler.value);
                    abilityEntity.isDestroyOnTimeRemainingRemove = true;
                    abilityEntity.isPoolView = true;
                    
                    soundService.PlaySoundAbility("roll_jump", abilityEntity);
                    
                    entities[i].isDestroyed = true;
                }   
            }
        }
    }
}
