using System.Collections.Generic;
using Entitas;

/// <summary>
/// Launches a smart rocket from a SmartRocket preparation at a car chosen by FirstCarSelector. The
/// preparation is flagged destroyed before the target is chosen, so it is spent even when no car is
/// found. With a target, the rocket gets the level's info, speed and normalized slowdown curve, and
/// starts at the emitter's appear root under the game root with collisions disabled. It plays
/// set-target, launch and flight sounds and gets a target indicator.
/// </summary>
public sealed class CreateSmartRocketSystem : ReactiveSystem<AbilityEntity>
{
    readonly Contexts contexts;
    readonly SoundService soundService;
    readonly CarsAbilityService carsAbilityService;

    public CreateSmartRocketSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        this.contexts = contexts;
        soundService = services.SoundService;
        carsAbilityService = services.CarsAbilityService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.AbilityPreparation.NoneOf(AbilityMatcher.TimeRemaining));
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.SmartRocket && entity.hasTimeRemaining == false;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            var card = entities[i].abilityPreparation.card;
            // Flagged before the target check so a failed selection still consumes the
            // preparation.
            entities[i].isDestroyed = true;

            // The selector is built from the handler car and the Roll and Ghost card types, then
            // queried with this card; null means no car qualified.
            var target = new FirstCarSelector(contexts, entities[i].handler.value, CardType.Roll, CardType.Ghost)
                .GetCar(card);
            // Skipping here creates no rocket, sound or indicator.
            if(target == null)
                continue;
            
            var info = ((SmartRocketAbilityData) Data.Cards.GetCardAbilityData(card)).GetInfo(entities[i].level.value);
            var emitter = carsAbilityService.GetEmitterForAbilityWithType(entities[i], entities[i].emitter.type);
            var rocketEntity = contexts.ability.CreateEntity();
            rocketEntity.isSmartRocketElement = true;
            rocketEntity.isCollisionDisabled = true;
            rocketEntity.AddRocketInfo(info);
            rocketEntity.AddCard(card);
            rocketEntity.AddLevel(entities[i].level.value);
            rocketEntity.AddHandler(entities[i].handler.value);
            rocketEntity.AddTarget(target);
            rocketEntity.AddSpeed(info.speed);
            rocketEntity.AddAsset(Data.Assets.abilityElements[AbilityElementType.SmartRocket]);
            rocketEntity.AddParent(GameController.Instance.Game, false);
            rocketEntity.AddPosition(emitter.abilityRootEmitter.value.GetAppearAbilityRoot(card).position);
            // Slowdown holds the info's normalized curve on the rocket entity.
            rocketEntity.AddSlowdown(info.normalizedCurve);
            rocketEntity.isPoolView = true;
            soundService.PlaySound(Sounds.smart_rocket_set_target);
            soundService.PlaySound(Sounds.smart_rocket_shooted);
            // The flight sound is bound to the rocket entity, while the two sounds before it are
            // plain one-shots.
            soundService.PlaySoundAbility(Sounds.smart_rocket_flight, rocketEntity);
            
            carsAbilityService.CreateTargetIndicatorForRocketAbility(rocketEntity, target);
        }
    }
}
