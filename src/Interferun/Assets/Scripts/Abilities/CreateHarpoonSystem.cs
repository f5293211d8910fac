/*
 * Fires a prepared Harpoon card by building two linked entities. The holder marks the harpoon's
 * base on the car's emitter. The hook carries the tuning info and points back at the holder
 * through AbilityHandler. Later harpoon systems drive the hook through its states and destroy hook
 * and holder together through that link. Sounds for the shot and the hook's flight start here, and
 * the preparation entity is destroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateHarpoonSystem : ReactiveSystem<AbilityEntity> {
    private readonly AbilityContext abilityContext;
    private readonly CarsAbilityService carsAbilityService;
    private readonly SoundService soundService;

    public CreateHarpoonSystem(Contexts contexts, Services services) : base(contexts.ability) {
        abilityContext = contexts.ability;
        carsAbilityService = services.CarsAbilityService;
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation)
                .NoneOf(AbilityMatcher.TimeRemaining));
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasAbilityPreparation &&
               entity.abilityPreparation.card == CardType.Harpoon &&
               !entity.hasTimeRemaining;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        for (int i = 0, count = entities.Count; i < count; i++) {
            CardType cardType = entities[i].abilityPreparation.card;
            HarpoonAbilityInfo info = ((HarpoonAbilityData) Data.Cards.GetCardAbilityData(cardType))
                .GetInfo(entities[i].level.value);

            // The emitter supplies the appear root for this card; the holder is parented to that
            // root and the hook to the root's parent.
            EmitterEntity emitterEntity =
                carsAbilityService.GetEmitterForAbilityWithType(entities[i], entities[i].emitter.type);

            // The holder is flagged both HarpoonElement and HarpoonHolder but gets no HarpoonHook,
            // so systems grouping on HarpoonHook only see the hook.
            AbilityEntity hookHolder = abilityContext.CreateEntity();
            hookHolder.isHarpoonElement = true;
            hookHolder.isHarpoonHolder = true;
            hookHolder.AddHandler(entities[i].handler.value);
            hookHolder.AddAsset(Data.Assets.abilityElements[AbilityElementType.Harpoon]);
            hookHolder.AddCard(entities[i].abilityPreparation.card);
            hookHolder.AddParent(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(cardType), false);

            AbilityEntity hook = abilityContext.CreateEntity();
            hook.isHarpoonElement = true;
            // HarpoonHook stores the level-specific info that the launch, overtake, drag and reel
            // systems read.
            hook.AddHarpoonHook(info);
            hook.AddAsset(Data.Assets.abilityElements[AbilityElementType.HarpoonHook]);
            hook.AddParent(emitterEntity.abilityRootEmitter.value.GetAppearAbilityRoot(cardType).parent, false);
            hook.AddHandler(entities[i].handler.value);
            // Link to the holder; ReduceHarpoonReelTimeSystem and HarpoonOvertakeUpdateSystem
            // destroy the holder through this reference.
            hook.AddAbilityHandler(hookHolder);
            hook.AddCard(entities[i].abilityPreparation.card);

            soundService.PlaySound("harpoon_shot");
            // Unlike the shot sound, this flight sound is given the hook entity.
            soundService.PlaySoundAbility("harpoon_fly", hook);

            entities[i].isDestroyed = true;
        }
    }
}
