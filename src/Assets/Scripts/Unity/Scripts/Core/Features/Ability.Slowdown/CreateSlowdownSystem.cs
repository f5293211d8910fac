using System.Collections.Generic;
using Entitas;

/// <summary>
/// Applies a Slowdown card to the handler car. Once the preparation exists with no timer pending,
/// the level's speed curve is applied to that car, tagged with the card. A non-positional sound
/// plays and the preparation is flagged destroyed.
/// </summary>
public sealed class CreateSlowdownSystem : ReactiveSystem<AbilityEntity>
{
    readonly AbilityContext abilityContext;
    readonly CarsMotionService carsMotionService;
    readonly SoundService soundService;

    public CreateSlowdownSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        abilityContext = contexts.ability;
        carsMotionService = services.CarsMotionService;
        soundService = services.SoundService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        // Covers both a fresh preparation and a delayed one whose TimeRemaining was just removed;
        // Filter drops a fresh one that still carries a timer.
        return context.CreateCollector(AbilityMatcher.AbilityPreparation.Added(), AbilityMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Slowdown && entity.hasTimeRemaining == false;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var entity in entities)
        {
            var card = entity.abilityPreparation.card;
            var info = ((SlowdownAbilityData) Data.Cards.GetCardAbilityData(card)).GetInfo(entity.level.value);
            
            // The curve goes to the handler car itself; no target is read for this card.
            carsMotionService.ApplySpeedCurve(entity.handler.value, info.speedCurve, card);
            soundService.PlaySound(Sounds.slowdown_actiavted);
            entity.isDestroyed = true;
        }
    }
}
