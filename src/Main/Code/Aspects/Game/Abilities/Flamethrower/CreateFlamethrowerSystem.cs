/*
 * Starts a flamethrower for a prepared Flamethrower card. Execute reads the level's info and finds
 * the emitter named by the preparation. It creates a pooled fire effect with that info and the
 * handler, parented to the emitter's appear root for this card and timed to the info's duration.
 * It then plays the activation and fire sounds tied to the new entity and destroys the
 * preparation.
 */
using Entitas;
using UnityEngine;


public sealed class CreateFlamethrowerSystem : ReactiveSystem<AbilityEntity> {
    readonly AbilityContext abilityContext;

    readonly SoundService soundService;
    readonly CarsAbilityService carsAbilityService;

    public CreateFlamethrowerSystem(Contexts contexts, Services services) : base(contexts.ability) {
        abilityContext = contexts.ability;
        soundService = services.SoundService;
        carsAbilityService = services.CarsAbilityService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(
                   AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation).NoneOf(AbilityMatcher.TimeRemaining)
               );
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Flamethrower && !entity.hasTimeRemaining;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (AbilityEntity abilityEntity in entities) {
            CardType type = abilityEntity.abilityPreparation.card;
            FlamethrowerAbilityInfo abilityInfo = ((FlamethrowerAbilityData) Data.Cards.GetCardAbilityData(type)).GetInfo(abilityEntity.level.value);
            
            // The emitter is looked up from the preparation before the preparation is flagged
            // destroyed, because its appear root decides where the fire is attached.
            EmitterEntity emitterEntity = carsAbilityService.GetEmitterForAbilityWithType(abilityEntity, abilityEntity.emitter.type);

            AbilityEntity entity = abilityContext.CreateEntity();
            entity.AddFlamethrower(abilityInfo);
            entity.AddHandler(abilityEntity.handler.value);
            entity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.FlamethrowerFire]);
            entity.AddParent(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(type), false);
            entity.AddTimeRemaining(abilityInfo.duration);
            entity.isDestroyOnTimeRemainingRemove = true;
            entity.isPoolView = true;

            // These sounds go through PlaySoundAbility with the fire entity, not through the plain
            // PlaySound other cards use, so they are tied to this entity.
            soundService.PlaySoundAbility("flamethrower_activated", entity);
            soundService.PlaySoundAbility("flamethrower_fire", entity);
            abilityEntity.isDestroyed = true;
        }
    }
}
