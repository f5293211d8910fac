/*
 * Activates prepared AbsorbingShield abilities. Each collected ability entity sets the
 * AbsorbingShield flag on its owning car. It spawns a pooled VFX element under its emitter's
 * appear root, carrying the absorbing amount and duration from the level's ability info. The
 * activation sound plays and the preparation entity is marked destroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateAbsorbingShieldSystem : ReactiveSystem<AbilityEntity>
{
    private readonly AbilityContext abilityContext;
    private readonly CarsAbilityService carsAbilityService;
    private readonly SoundService soundService;

    public CreateAbsorbingShieldSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        abilityContext = contexts.ability;
        carsAbilityService = services.CarsAbilityService;
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(
            AbilityMatcher.AllOf(
                AbilityMatcher.AbilityPreparation
            ).NoneOf(
                AbilityMatcher.TimeRemaining
            )
        );
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // The collector catches preparations for every card, so this check keeps only
        // AbsorbingShield and drops entities that gained TimeRemaining after collection.
        return entity.hasAbilityPreparation &&
            entity.abilityPreparation.card == CardType.AbsorbingShield &&
            !entity.hasTimeRemaining;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var entity in entities)
        {
            var cardType = entity.abilityPreparation.card;

            var info = (Data.Cards.GetCardAbilityData(cardType) as AbsorbingShieldAbilityData).GetInfo(entity.level.value);

            entity.handler.value.isAbsorbingShield = true;

            // The emitter is looked up from the ability entity and its own emitter type, whereas
            // the turbo system looks it up from the car.
            var emitter = carsAbilityService.GetEmitterForAbilityWithType(entity, entity.emitter.type);

            var absorbingShield = abilityContext.CreateEntity();

            absorbingShield.isAbsorbingShieldElement = true;
            absorbingShield.AddHandler(entity.handler.value);
            absorbingShield.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.AbsorbingShield]);
            absorbingShield.AddAbsorbingAmount(info.absorbingAmount);
            absorbingShield.AddCard(cardType);
            // Parenting to the emitter's appear root for this card places the shield VFX on the
            // car.
            absorbingShield.AddParent(emitter.abilityRootEmitter.value.GetAppearAbilityRoot(cardType), false);
            absorbingShield.AddTimeRemaining(info.duration);
            absorbingShield.isDestroyOnTimeRemainingRemove = true;
            absorbingShield.isPoolView = true;

            soundService.PlaySoundAbility("absorbing_shield_activated", absorbingShield);

            // Marks the preparation entity destroyed; the shield's state lives on in the car flag
            // and in the new element.
            entity.isDestroyed = true;
        }
    }
}
