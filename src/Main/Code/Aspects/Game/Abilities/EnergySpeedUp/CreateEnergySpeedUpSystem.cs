/*
 * Starts the Energy Speed Up effect for a prepared card. For each collected preparation, Execute
 * looks up the level's info and the emitter the preparation names. It creates an effect entity
 * with the card, level and handler, parents it to the emitter's appear root for this card, and
 * gives it the info's duration as a timer. Last, it destroys the preparation and plays the
 * activation sound.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;


public class CreateEnergySpeedUpSystem : ReactiveSystem<AbilityEntity> {
    readonly AbilityContext abilityContext;

    readonly CarsAbilityService carsAbilityService;

    readonly SoundService soundService;

    public CreateEnergySpeedUpSystem(Contexts contexts, Services services) : base(contexts.ability) {
        abilityContext = contexts.ability;
        carsAbilityService = services.CarsAbilityService;
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(
                   AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation).NoneOf(AbilityMatcher.TimeRemaining)
               );
    }

    protected override bool Filter(AbilityEntity entity) {
        // Only Energy Speed Up preparations pass. Preparations of other cards collected by the
        // shared trigger are left for their own systems.
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.EnergySpeedUp && !entity.hasTimeRemaining;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        for (int i = 0; i < entities.Count; i++) {
            CardType type = entities[i].abilityPreparation.card;
            EnergySpeedUpAbilityInfo abilityInfo = ((EnergySpeedUpAbilityData) Data.Cards.GetCardAbilityData(type)).GetInfo(entities[i].level.value);

            // The emitter has to be read from the preparation while it still exists, because its
            // appear root is where the effect is attached.
            EmitterEntity emitterEntity = carsAbilityService.GetEmitterForAbilityWithType(entities[i], entities[i].emitter.type);

            AbilityEntity entity = abilityContext.CreateEntity();
            entity.isEnergySpeedUp = true;
            entity.AddCard(type);
            entity.AddLevel(entities[i].level.value);
            entity.AddHandler(entities[i].handler.value);

            entity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.EnergySpeedUp]);
            entity.AddParent(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(type), false);

            // The destroy-on-timer-removal flag ties the entity's lifetime to this timer, so this
            // system never has to revisit the entity.
            entity.AddTimeRemaining(abilityInfo.duration);
            entity.isDestroyOnTimeRemainingRemove = true;

            entities[i].isDestroyed = true;

            soundService.PlaySound("energy_speed_up_activated");
        }
    }
}
