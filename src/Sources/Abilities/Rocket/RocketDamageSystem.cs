/*
 * Applies a rocket's damage when it gets Hit: to every car within its damage radius for
 * radius-damage rockets, otherwise only to its target car. Each damaged car gets the damage added
 * onto its pending CarDamage. Unless the car has an absorbing shield, it also gets a knockback
 * impulse up and to the left and an optional slowdown curve. Shielded or flash-immortal cars take
 * nothing. When the rocket has a handler, every affected car is reported to AbilityResultService
 * as Success or Blocked.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class RocketDamageSystem : ReactiveSystem<AbilityEntity>
{
    readonly CarsMotionService carsMotionService;
    readonly AbilityResultService abilityResultService;
    readonly CarsAbilityService carsAbilityService;

    /// <summary>
    /// Reused result set for the sphere cast; being a set, it damages each car at most once per
    /// rocket.
    /// </summary>
    readonly HashSet<CarEntity> castBuffer;
    public RocketDamageSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        carsMotionService = services.CarsMotionService;
        abilityResultService = services.AbilityResultService;
        carsAbilityService = services.CarsAbilityService;
        castBuffer = new HashSet<CarEntity>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.Hit.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return entity.hasCard && entity.hasRocketInfo && entity.isHit &&
               (entity.isRocketElement || entity.isRocketSwarmElement || entity.isFrozenRocketElement ||
                entity.isSmartRocketElement || entity.isAtomicRocketElement || entity.hasGrenadeElement);
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (AbilityEntity rocket in entities)
        {
            BaseRocketAbilityInfo info = rocket.rocketInfo.value;

            if (info.isRadiusDamage)
            {
                // Fills castBuffer with the cars within radiusDamage of the rocket position.
                carsAbilityService.SphereCastCars(rocket.position.value, info.radiusDamage, castBuffer);
                foreach (CarEntity car in castBuffer)
                {
                    // The launching car is spared from its own blast, except with atomic rockets,
                    // which also hit their owner.
                    if (!rocket.isAtomicRocketElement && rocket.hasHandler && rocket.handler.value == car)
                        continue;

                    ApplyCarDamage(rocket, car, info.damage, info.rocketHitImpulseValue);
                }
            }
            else if (rocket.hasTarget)
            {
                // Single-target rockets hit only their target; with no radius damage and no
                // target, nothing is damaged.
                var car = rocket.target.value;
                ApplyCarDamage(rocket, car, info.damage, info.rocketHitImpulseValue);
            }
        }
    }

    private void ApplyCarDamage(AbilityEntity rocket, CarEntity car, float damage, float hitImpulse)
    {
        AbilityResultSuccessComponent.Type abilityResultSuccess;
        // A shield or flash immortality blocks everything: no damage, no impulse and no slowdown.
        if (!car.hasShield && !car.hasFlashImmortality)
        {
            // Adds onto damage already queued, e.g. pending 10 plus rocket 25 gives 35.
            if (car.hasCarDamage)
            {
                car.ReplaceCarDamage(car.carDamage.amount + damage);
            }
            else
            {
                car.AddCarDamage(damage);
            }
            // An absorbing shield still lets the damage through but cancels knockback and
            // slowdown, and the result is reported as Blocked.
            if (!car.isAbsorbingShield)
            {
                // The direction (-1, 1) is not normalized, e.g. hitImpulse 5 gives (-5, 5), whose
                // length is about 7.07.
                car.ReplaceCarImpulse((Vector2.left + Vector2.up) * hitImpulse);
                if (rocket.hasSlowdown)
                {
                    carsMotionService.ApplySpeedCurve(car, rocket.slowdown.slowdownCurve);
                }
                abilityResultSuccess = AbilityResultSuccessComponent.Type.Success;
            }
            else
            {
                abilityResultSuccess = AbilityResultSuccessComponent.Type.Blocked;
            }
        }
        else
        {
            abilityResultSuccess = AbilityResultSuccessComponent.Type.Blocked;
        }

        // Rockets without a handler still deal damage but create no result.
        if (rocket.hasHandler)
        {
            abilityResultService.CreateAbilityResultWithSuccess(abilityResultSuccess, rocket.handler.value,
                car, rocket.card.type, true);
        }
    }
}
