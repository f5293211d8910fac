/*
 * Launches atomic rockets from prepared AtomicRocket abilities. Each preparation entity is marked
 * destroyed first, then a target car is chosen through FirstCarSelector, which is given the Roll
 * and Ghost cards. When a target exists, a pooled rocket entity is created under the game root at
 * the emitter's appear-root position. It carries the info, level, owner, target and speed, and
 * gets a target indicator and four sounds.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateAtomicRocketSystem : ReactiveSystem<AbilityEntity>
{
    private readonly Contexts contexts;

    private readonly SoundService soundService;

    private readonly CarsAbilityService carsAbilityService;

    public CreateAtomicRocketSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        this.contexts = contexts;
        soundService = services.SoundService;
        carsAbilityService = services.CarsAbilityService;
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
        return entity.hasAbilityPreparation &&
            entity.abilityPreparation.card == CardType.AtomicRocket &&
            !entity.hasTimeRemaining;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            var cardType = entities[i].abilityPreparation.card;

            // Destroyed before target selection, so the card is used up even when no target is
            // found and the loop skips to the next entity.
            entities[i].isDestroyed = true;

            var target = new FirstCarSelector(contexts, entities[i].handler.value, new[] { CardType.Roll, CardType.Ghost }).GetCar(cardType);
            if (target == null)
            {
                continue;
            }

            // Info is read only after a target is found, using the preparation's level.
            var info = (Data.Cards.GetCardAbilityData(cardType) as AtomicRocketAbilityData).GetInfo(entities[i].level.value);

            var emitter = carsAbilityService.GetEmitterForAbilityWithType(entities[i], entities[i].emitter.type);

            var entity = contexts.ability.CreateEntity();

            entity.isAtomicRocketElement = true;
            entity.AddRocketInfo(info);
            entity.AddCard(cardType);
            entity.AddLevel(entities[i].level.value);
            entity.AddHandler(entities[i].handler.value);
            entity.AddTarget(target);
            entity.AddSpeed(info.speed);
            entity.AddAsset(Data.Assets.abilityElements[AbilityElementType.AtomicRocket]);
            entity.AddParent(SingletonMonoBehaviour<GameController>.Instance.Game, false);
            // Unlike the shield and turbo elements, the rocket hangs off the game root and copies
            // the appear root's position once, so it does not stay attached to the emitter.
            entity.AddPosition(emitter.abilityRootEmitter.value.GetAppearAbilityRoot(cardType).position);
            entity.isPoolView = true;

            carsAbilityService.CreateTargetIndicatorForRocketAbility(entity, target);

            soundService.PlaySound("atomic_rocket_ascend");
            soundService.PlaySound("atomic_rocket_set_target");
            soundService.PlaySound("atomic_rocket_siren");
            soundService.PlaySoundAbility("atomic_rocket_flight", entity);
        }
    }
}
