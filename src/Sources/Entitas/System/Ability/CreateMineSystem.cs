/*
 * Spawns a mine element for each prepared Mine ability. The new ability entity carries the level's
 * mine info, the caster as handler, a blink timer and the mine asset. A sound plays and the
 * preparation entity is destroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateMineSystem : ReactiveSystem<AbilityEntity>
{
    private readonly AbilityContext abilityContext;

    private readonly SoundService soundService;
    
    public CreateMineSystem(Contexts contexts, Services services)
    :
        base(contexts.ability)
    {
        abilityContext = contexts.ability;

        soundService = services.SoundService;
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
            entity.abilityPreparation.card == CardType.Mine &&
            !entity.hasTimeRemaining;

    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var e in entities)
        {
            var card = e.abilityPreparation.card;
            // The ability data is cast to the Mine type, and the preparation's level picks which
            // info the mine carries.
            var info = ((MineAbilityData)Data.Cards.GetCardAbilityData(card)).GetInfo(e.level.value);
            

            var abilityEntity = abilityContext.CreateEntity();
            abilityEntity.AddMineElement(info);
            abilityEntity.AddHandler(e.handler.value);
            // No TimeRemaining is added here; the only timing given is info.blinkingTime through
            // ElementBlink.
            abilityEntity.AddElementBlink(info.blinkingTime);
            abilityEntity.AddAsset(Data.Assets.abilityElements[AbilityElementType.Mine]);
            // Parented to the game root instead of the car's transform, so the mine does not
            // follow the car.
            abilityEntity.AddParent(SingletonMonoBehaviour<GameController>.Instance.Game, false);
            abilityEntity.isPoolView = true;
            
            soundService.PlaySoundAbility("mine_charge_activated", abilityEntity);

            e.isDestroyed = true;
        }
    }
}
