/*
 * Each frame, box-casts from every flamethrower's owning car toward positive x, up to the
 * ability's maximum fire distance, and deals damage over time to each other car it hits. Damage
 * per frame is damage times delta time times the entity's time scale (1 when absent), and it is
 * added onto any pending CarDamage. Cars with a shield or flash immortality take nothing and are
 * reported as Blocked. Every car hit, damaged or not, gets an ability result through
 * AbilityResultService on every frame it is hit.
 */
using System;
using UnityEngine;
using Entitas;

public sealed class FlamethrowerUpdateSystem : IExecuteSystem
{
    readonly IGroup<AbilityEntity> flamethrowers;
    readonly ITimeService timeService;
    readonly AbilityResultService abilityResultService;
    readonly RaycastHit2D[] hitBuffer;
    readonly int layerMask;
    public FlamethrowerUpdateSystem(Contexts contexts, Services services)
    {
        // Entities need both Flamethrower and Handler, because the handler car's body position is
        // the origin of the cast.
        flamethrowers = Contexts.sharedInstance.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.Flamethrower, AbilityMatcher.Handler));
        timeService = services.TimeService;
        abilityResultService = services.AbilityResultService;
        // Preallocated so BoxCastNonAlloc does not allocate; hits beyond 255 in one cast are
        // dropped.
        hitBuffer = new RaycastHit2D[255];
        // Only colliders on the car layer are considered by the cast.
        layerMask = LayerManager.CarMask;
    }

    public void Execute()
    {
        float deltaTime = timeService.DeltaTime();
        foreach (var flamethrower in flamethrowers)
        {
            var info = flamethrower.flamethrower.info;
            // A 1x1 unit box with no rotation is cast rightward; hitsCount tells how many entries
            // of hitBuffer are valid this frame.
            int hitsCount = Physics2D.BoxCastNonAlloc(flamethrower.handler.value.bodyPosition.value.GetPosition(),
                Vector2.one, 0f, Vector2.right, hitBuffer, info.maximumFireDistance, layerMask);
            for (int i = 0; i < hitsCount; i++)
            {
                Collider2D collider = hitBuffer[i].collider;
                CarTriggerProvider carRigProvider = collider.GetComponent<CarTriggerProvider>();
                // Colliders on the car layer without a CarTriggerProvider are skipped.
                if (carRigProvider == null)
                {
                    continue;
                }
                CarEntity car = carRigProvider.Entity;
                // Skips the car that owns the flamethrower, so it never burns itself.
                if (car == flamethrower.handler.value)
                {
                    continue;
                }
                AbilityResultSuccessComponent.Type abilityResultSuccess;
                if (!car.hasShield && !car.hasFlashImmortality)
                {
                    // Example: damage 20, deltaTime 0.02 and no TimeScale give 0.4 damage this
                    // frame.
                    float deltaDamage = info.damage * deltaTime *
                        (!flamethrower.hasTimeScale ? 1f : flamethrower.timeScale.value);
                    // Accumulates rather than overwrites, so damage already queued this frame from
                    // other hits is kept.
                    if (car.hasCarDamage)
                    {
                        car.ReplaceCarDamage(car.carDamage.amount + deltaDamage);
                    }
                    else
                    {
                        car.AddCarDamage(deltaDamage);
                    }
                    abilityResultSuccess = AbilityResultSuccessComponent.Type.Success;
                }
                else
                {
                    abilityResultSuccess = AbilityResultSuccessComponent.Type.Blocked;
                }
                abilityResultService.CreateAbilityResultWithSuccess(abilityResultSuccess, flamethrower.handler.value,
                    car, CardType.Flamethrower, true);
            }
        }
    }
}
