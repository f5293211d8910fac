/*
 * When a car with a healing shield has positive pending damage, the shield absorbs it and turns
 * the absorbed part into healing. The absorbed amount is the damage capped at the remaining
 * absorbing amount stored on the car's HealingShield ability entity. That amount times the car's
 * damageMultiplier is added to CarHealed. Damage beyond the shield stays as CarDamage, and the
 * ability's absorbing amount drops by the full damage, possibly below zero.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class HealingShieldUpdateSystem : ReactiveSystem<CarEntity>
{
    readonly CarsAbilityService carsAbilityService;
    readonly SoundService soundService;
    readonly UiContext uiContext;
    public HealingShieldUpdateSystem(Contexts contexts, Services services) : base(contexts.car)
    {
        carsAbilityService = services.CarsAbilityService;
        soundService = services.SoundService;
        uiContext = contexts.ui;
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.AllOf(CarMatcher.HealingShield, CarMatcher.CarDamage, CarMatcher.CarHealth));
    }

    protected override bool Filter(CarEntity entity)
    {
        // Zero or negative damage leaves the car untouched.
        return entity.hasHealingShield && entity.hasCarDamage && entity.carDamage.amount > 0f && entity.hasCarHealth;
    }

    protected override void Execute(List<CarEntity> entities)
    {
        for (int i = 0, n = entities.Count; i < n; i++)
        {
            float damage =  entities[i].carDamage.amount;
            AbilityEntity healingShield = carsAbilityService.GetAbilityByCarHandler(entities[i], CardType.HealingShield);
            // The shield's current capacity lives on the ability entity, not on the car.
            float shieldAbsorbingAmount = healingShield.absorbingAmount.value;
            float shieldAbsorbingAmountAfterDamage = shieldAbsorbingAmount - damage;
            // Example: damage 30, shield 50 and multiplier 0.5 give heal 15, damage removed,
            // shield 20; damage 30 with shield 10 gives heal 5, damage 20, shield -20.
            float healAmount = (shieldAbsorbingAmountAfterDamage > 0f ? damage : shieldAbsorbingAmount)
                * entities[i].healingShield.damageMultiplier;
            if (entities[i].hasCarHealed)
            {
                entities[i].ReplaceCarHealed(entities[i].carHealed.value + healAmount);
            }
            else
            {
                entities[i].AddCarHealed(healAmount);
            }
            // An exact zero left also goes to the else branch, which replaces the damage with 0
            // instead of removing it.
            if (shieldAbsorbingAmountAfterDamage > 0f)
            {
                entities[i].RemoveCarDamage();
            }
            else
            {
                entities[i].ReplaceCarDamage(-shieldAbsorbingAmountAfterDamage);
            }
            // Stored as-is, so it can go negative once the shield is used up.
            healingShield.ReplaceAbsorbingAmount(shieldAbsorbingAmountAfterDamage);
            
            // Played once for each damage event the shield absorbs.
            soundService.PlaySound("healing_shield_absorbs");
        }
    }
}
