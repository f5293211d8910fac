/*
 * Cuts positive damage on cars with AbsorbingTurbo by the turbo level's damageMultiplier fraction
 * and plays an absorb sound. The level read from the car's component selects the info from the
 * card ability data.
 */
using Entitas;
using System.Collections.Generic;

public sealed class AbsorbingTurboUpdateSystem : ReactiveSystem<CarEntity>
{
    private readonly SoundService soundService;

    public AbsorbingTurboUpdateSystem(Contexts contexts, Services services) : base(contexts.car)
    {
        soundService = services.SoundService;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(
            CarMatcher.AllOf(
                CarMatcher.AbsorbingTurbo,
                CarMatcher.CarDamage,
                CarMatcher.CarHealth
            )
        );
    }

    protected override bool Filter(CarEntity entity)
    {
        return entity.hasAbsorbingTurbo && entity.hasCarDamage && entity.carDamage.amount > 0f && entity.hasCarHealth;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        for (var i = 0; i < entities.Count; i++)
        {
            var abilityLevel = entities[i].absorbingTurbo.level;
            AbsorbingTurboAbilityInfo absorbingTurboAbilityInfo = ((AbsorbingTurboAbilityData)Data.Cards.GetCardAbilityData(CardType.AbsorbingTurbo)).GetInfo(abilityLevel);

            // For example, a multiplier of 0.3 turns 100 damage into 70, and a multiplier of 1
            // leaves CarDamage at 0 without removing it.
            var damageAmount = entities[i].carDamage.amount * (1 - absorbingTurboAbilityInfo.damageMultiplier);
            entities[i].ReplaceCarDamage(damageAmount);

            soundService.PlaySound("absorbing_turbo_absorbs");
        }
    }
}
