/*
 * Activates prepared AbsorbingTurbo abilities. Each collected ability entity adds AbsorbingTurbo
 * with its level to the owning car. It spawns a pooled VFX element under the appear root of the
 * car's Generator emitter, with a duration taken from the level's ability info. The activation
 * sound plays and the preparation entity is marked destroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateAbsorbingTurboSystem : ReactiveSystem<AbilityEntity>
{
    private readonly AbilityContext abilityContext;
    private readonly CarsAbilityService carsAbilityService;
    private readonly SoundService soundService;

    public CreateAbsorbingTurboSystem(Contexts contexts, Services services) : base(contexts.ability)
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
        // Keeps only AbsorbingTurbo preparations that still lack TimeRemaining, since the
        // collector accepts every card.
        return
            entity.hasAbilityPreparation &&
            entity.abilityPreparation.card == CardType.AbsorbingTurbo &&
            !entity.hasTimeRemaining;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            var cardType = entities[i].abilityPreparation.card;

            var info = (Data.Cards.GetCardAbilityData(cardType) as AbsorbingTurboAbilityData).GetInfo(entities[i].level.value);

            // Add requires that the car does not already hold AbsorbingTurbo.
            entities[i].handler.value.AddAbsorbingTurbo(entities[i].level.value);

            // Unlike the shield, the emitter comes from the car by the fixed Generator type.
            var emitter = carsAbilityService.GetEmitterForAbilityWithType(entities[i].handler.value, EmitterType.Generator);

            var entity = abilityContext.CreateEntity();

            entity.isAbsorbingTurboElement = true;
            entity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.AbsorbingTurbo]);
            entity.AddHandler(entities[i].handler.value);
            entity.AddCard(cardType);
            entity.AddParent(emitter.abilityRootEmitter.value.GetAppearAbilityRoot(cardType), false);
            entity.AddTimeRemaining(info.duration);
            entity.isDestroyOnTimeRemainingRemove = true;
            entity.isPoolView = true;

            soundService.PlaySoundAbility("absorbing_turbo_activated", entity);

            // Marks the preparation entity destroyed; the turbo state now lives on the car and the
            // VFX element.
            entities[i].isDestroyed = true;
        }
    }
}
