/*
 * Lets a car's absorbing shield soak positive incoming damage. The shield's remaining amount is
 * reduced by the damage, and only the overflow is left on the car as CarDamage. The shield entity
 * comes from CarsAbilityService and must already hold AbsorbingAmount.
 */
using Entitas;
using System.Collections.Generic;

public sealed class AbsorbingShieldUpdateSystem : ReactiveSystem<CarEntity>
{
    private readonly CarsAbilityService carsAbilityService;

    public AbsorbingShieldUpdateSystem(Contexts contexts, Services services) : base(contexts.car)
    {
        carsAbilityService = services.CarsAbilityService;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(
            CarMatcher.AllOf(
                CarMatcher.AbsorbingShield,
                CarMatcher.CarDamage,
                CarMatcher.CarHealth
            )
        );
    }

    protected override bool Filter(CarEntity entity)
    {
        // Zero or negative damage is ignored, so the shield is not drained by empty hits.
        return entity.isAbsorbingShield && entity.hasCarDamage && entity.carDamage.amount > 0f && entity.hasCarHealth;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        for (var i = 0; i < entities.Count; i++)
        {
            AbilityEntity absorberEntity = carsAbilityService.GetAbilityByCarHandler(entities[i], CardType.AbsorbingShield);
            // For example, a shield of 50 against 30 damage leaves 20 and removes the damage; a
            // shield of 20 against 30 damage leaves 10 damage and a shield at -10.
            float absorbingAmount = absorberEntity.absorbingAmount.value - entities[i].carDamage.amount;
            // An exact match gives 0, which takes the else branch and leaves CarDamage at 0
            // instead of removing it.
            if (absorbingAmount > 0)
            {
                entities[i].RemoveCarDamage();
            }
            else
            {
                entities[i].ReplaceCarDamage(-absorbingAmount);
            }
            absorberEntity.ReplaceAbsorbingAmount(absorbingAmount);
        }
    }
}
