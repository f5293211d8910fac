/*
 * Turns a Shield preparation into an active shield. The handler car gets a Shield component for
 * the level's duration, and a timed shield VFX entity is spawned on the car's Generator emitter
 * root. A sound plays and the preparation is flagged destroyed. The VFX entity is destroyed once
 * its own TimeRemaining is removed, while the car's Shield is counted down separately by
 * ReduceShieldTimeSystem.
 */
using System.Collections.Generic;
using Entitas;

public class CreateShieldSystem : ReactiveSystem<AbilityEntity>
{
    readonly AbilityContext abilityContext;
    readonly CarsAbilityService carsAbilityService;
    readonly SoundService soundService;
		
    public CreateShieldSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        abilityContext = contexts.ability;
        carsAbilityService = services.CarsAbilityService;
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        // Collects entities as they enter the group "has AbilityPreparation, no TimeRemaining", so
        // a delayed preparation is picked up once its timer is removed.
        return context.CreateCollector(AbilityMatcher.AbilityPreparation.NoneOf(AbilityMatcher.TimeRemaining));
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // Rechecked at execution because the entity may have lost the preparation or regained a
        // timer since it was collected; other card types are left to their own systems.
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Shield && entity.hasTimeRemaining == false;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var entity in entities)
        {
            var card = entity.abilityPreparation.card;
            var info = ((ShieldAbilityData) Data.Cards.GetCardAbilityData(card)).GetInfo(entity.level.value);

            entity.handler.value.AddShield(info.duration);

            var emitter = carsAbilityService.GetEmitterForAbilityWithType(entity, EmitterType.Generator);

            var shieldVfxEntity = abilityContext.CreateEntity();
            shieldVfxEntity.isShieldElement = true;
            shieldVfxEntity.AddHandler(entity.handler.value);
            shieldVfxEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.Shield]);
            shieldVfxEntity.AddCard(card);
            shieldVfxEntity.AddParent(emitter.abilityRootEmitter.value.GetAppearAbilityRoot(card), false);
            // Same duration as the car's Shield, but this timer is a separate component on the VFX
            // entity.
            shieldVfxEntity.AddTimeRemaining(info.duration);
            shieldVfxEntity.isDestroyOnTimeRemainingRemove = true;
            shieldVfxEntity.isPoolView = true;
            
            soundService.PlaySoundAbility(Sounds.shield_activated, shieldVfxEntity);
            entity.isDestroyed = true;
        }
    }
}
