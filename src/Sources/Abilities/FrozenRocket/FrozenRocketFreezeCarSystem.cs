/*
 * Reacts when a frozen rocket entity gets Hit and has a target and a position. It marks the target
 * car's abilities as frozen and spawns a timed ice visual effect on that car. The effect is
 * anchored where a 10-unit ray from the rocket, along its view's up direction, meets the target
 * car's root transform, or at the rocket position under the car root if the ray misses the car.
 * Any earlier effect for the same car loses its Card, which drops it out of the existing-effect
 * group, so later lookups find only the newest one. The new effect is destroyed when its
 * TimeRemaining runs out.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class FrozenRocketFreezeCarSystem : ReactiveSystem<AbilityEntity>
{
    /// <summary>
    /// Prefix of the effect asset path; a random numeric suffix picks a variant.
    /// </summary>
    const string PathVfxAbilities = "VFX/Abilities/VFX_Abilities_FrozenRocket_ice_idle_";
    const int MinCountPrefab = 1;
    const int MaxCountPrefab = 3;
    // Максимально возможное количество машин на трассе N - > ∞. Но чтобы лишний раз не делать Resize сразу на <n> значений делаем.
    const int RaycastHitCarsSize = 50;
    readonly AbilityContext abilityContext;
    readonly IGroup<AbilityEntity> existFrozenRocketEffects;

    readonly List<AbilityEntity> existFrozenRocketEffectsBuffer;
    /// <summary>
    /// Shared raycast buffer; a ray that hits more colliders than RaycastHitCarsSize keeps only
    /// that many.
    /// </summary>
    RaycastHit2D[] raycastHitCars;
    public FrozenRocketFreezeCarSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        this.abilityContext = contexts.ability;
        // Effects count as existing only while they still have Card, Handler and TimeRemaining, so
        // removing Card retires an old effect from lookup.
        existFrozenRocketEffects = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.FrozenRocketEffect,
            AbilityMatcher.Card, AbilityMatcher.Handler, AbilityMatcher.TimeRemaining));

        // Reused by GetExistFrozenRocketEffect, so no list is allocated per lookup.
        existFrozenRocketEffectsBuffer = new List<AbilityEntity>();

        raycastHitCars = new RaycastHit2D[RaycastHitCarsSize];
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        // Collects entities when Hit is added; Filter then narrows them to frozen rockets.
        return context.CreateCollector(AbilityMatcher.Hit.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // Target and Position are required because the freeze acts on the target car and the ray
        // starts at the rocket position.
        return entity.isFrozenRocketElement && entity.isHit && entity.hasTarget && entity.hasPosition;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (AbilityEntity entity in entities)
        {
            // The freeze duration comes from the card data for this rocket's card type at its
            // level; the cast throws if that data is of another type.
            FrozenRocketAbilityInfo FrozenRocketAbilityInfo =
                ((FrozenRocketAbilityData)Data.Cards.GetCardAbilityData(entity.card.type)).GetInfo(entity.level.value);
            FreezeAbilitiesOnCar(entity.target.value, FrozenRocketAbilityInfo.freezeAbilitiesSeconds, entity);
        }
    }


    private void FreezeAbilitiesOnCar(CarEntity triggerCar, float freezeAbilitiesSeconds, AbilityEntity rocket)
    {
        // The flag is set on the car itself; nothing in this system clears it.
        triggerCar.isFrozenAbilitiesByRocket = true;
        Vector3 posRocket = rocket.position.value;

        // Ray of length 10 along the rocket view's up vector, limited to car colliders whose depth
        // is exactly posRocket.z, since the min and max depth are equal.
        int countHitCars = Physics2D.RaycastNonAlloc(posRocket, rocket.view.value.Transform.up,
            this.raycastHitCars, 10f, LayerManager.CarMask, posRocket.z, posRocket.z);

        // Ray hits are matched against the car's root transform, not the collider that triggered
        // the hit.
        Transform rootTriggerCar = triggerCar.bodyPosition.value.GetRoot();
        RaycastHit2D traceRaycastHit2D = this.GetTarget(rootTriggerCar,
            this.raycastHitCars, countHitCars);
        
        // A default RaycastHit2D has a null collider, so this tells whether GetTarget found the
        // car.
        bool hasHit = traceRaycastHit2D.collider != null;
        // The effect is parented to the hit collider's object when the ray reached the car,
        // otherwise to the car root.
        Transform parentEmitter = hasHit ? traceRaycastHit2D.collider.gameObject.transform : rootTriggerCar;
        // The hit point keeps the rocket's z, so the effect stays on the rocket's depth plane.
        Vector3 posHit = hasHit
            ? new Vector3(traceRaycastHit2D.point.x, traceRaycastHit2D.point.y, posRocket.z)
            : posRocket;

        // Example: for a car frozen twice, the first effect's Card is removed here, so the next
        // lookup returns only the second effect.
        AbilityEntity existEffect = GetExistFrozenRocketEffect(triggerCar);
        if (existEffect != null)
            existEffect.RemoveCard();

        AbilityEntity effect = abilityContext.CreateEntity();
        effect.isFrozenRocketEffect = true;
        effect.AddParent(parentEmitter, false);
        effect.AddPosition(posHit);

        // Random.Range on ints excludes its upper bound, so Range(1, 3) makes the path end in 1 or
        // 2.
        string pathEffect = PathVfxAbilities + UnityEngine.Random.Range(MinCountPrefab, MaxCountPrefab);
        effect.AddAsset(pathEffect);

        effect.AddHandler(triggerCar);
        effect.AddCard(CardType.FrozenRocket);

        // The effect's lifetime equals the freeze duration, and the effect is destroyed when
        // TimeRemaining is removed.
        effect.AddTimeRemaining(freezeAbilitiesSeconds);
        effect.isDestroyOnTimeRemainingRemove = true;
    }

    private RaycastHit2D GetTarget(Transform rootTriggerCar, RaycastHit2D[] raycastHits, int raycastHitsLength)
    {
        // This default value, with a null collider, is returned when the car is not among the
        // hits.
        RaycastHit2D traceRaycastHit2D = new RaycastHit2D();

        // Only the first raycastHitsLength entries are valid; later slots may still hold hits from
        // earlier calls.
        for (int i = 0; i < raycastHitsLength; i++)
        {
            if (raycastHits[i].transform == rootTriggerCar)
            {
                traceRaycastHit2D = raycastHits[i];
                // Stops at the first hit whose transform is the car root.
                break;
            }
        }

        return traceRaycastHit2D;
    }

    private AbilityEntity GetExistFrozenRocketEffect(CarEntity carHandler)
    {
        // Refills the shared buffer with the group's current entities before scanning.
        existFrozenRocketEffects.GetEntities(existFrozenRocketEffectsBuffer);

        for (int i = 0; i < existFrozenRocketEffectsBuffer.Count; i++)
        {
            // Compares handler cars by reference; the first match wins, and the method returns
            // null when the car has no effect.
            if (existFrozenRocketEffectsBuffer[i].handler.value == carHandler)
                return existFrozenRocketEffectsBuffer[i];
        }

        return null;
    }
}
