/*
 * Turns successful damaging ability results against a car with AbsorbingTurbo into a speed boost.
 * It picks the speed curve for the incoming card type from the turbo level's info, falling back to
 * the common curve. It spawns turbo flame VFX only when the car has no absorbing-turbo speed
 * effector, applies the curve through CarsMotionService and plays a sound. It also creates a
 * second ability result of type Blocked for the same handler, target and card.
 */
using Entitas;
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class AbsorbingTurboApplySpeedSystem : ReactiveSystem<AbilityEntity>
{
    private readonly AbilityContext abilityContext;
    private readonly CarsAbilityService carsAbilityService;
    private readonly CarsMotionService carsMotionService;
    private readonly SoundService soundService;
    private readonly AbilityResultService abilityResultService;
    /// <summary>
    /// Motion entities with a speed effector, card and handler; scanned to find an absorbing-turbo
    /// effect already running on a car.
    /// </summary>
    private readonly IGroup<MotionEntity> speedEffectors;

    public AbsorbingTurboApplySpeedSystem(Contexts contexts, Services services) : base(contexts.ability)
    {
        abilityContext = contexts.ability;
        carsAbilityService = services.CarsAbilityService;
        carsMotionService = services.CarsMotionService;
        soundService = services.SoundService;
        abilityResultService = services.AbilityResultService;
        speedEffectors = contexts.motion.GetGroup(MotionMatcher.AllOf(MotionMatcher.SpeedEffector, MotionMatcher.Card, MotionMatcher.Handler));
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.AllOf(AbilityMatcher.AbilityResult));
    }

    protected override bool Filter(AbilityEntity entity)
    {
        // Only Success results pass, so the Blocked result created in Execute is never picked up
        // again by this system.
        return entity.isAbilityResult && entity.hasAbilityResultSuccess && entity.isAbilityResultDealDamage && entity.hasTarget
            && entity.target.value.hasAbsorbingTurbo && entity.abilityResultSuccess.value == AbilityResultSuccessComponent.Type.Success;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        for (int i = 0; i < entities.Count; i++)
        {
            // The level comes from the target car's AbsorbingTurbo component, not from the
            // attacking ability.
            var abilityLevel = entities[i].target.value.absorbingTurbo.level;
            AbsorbingTurboAbilityInfo absorbingTurboAbilityInfo = ((AbsorbingTurboAbilityData)Data.Cards.GetCardAbilityData(CardType.AbsorbingTurbo)).GetInfo(abilityLevel);

            ApplySpeedBy(entities[i].target.value, absorbingTurboAbilityInfo, entities[i].card.type);
            abilityResultService.CreateAbilityResultWithSuccess(AbilityResultSuccessComponent.Type.Blocked, 
                entities[i].handler.value, entities[i].target.value, entities[i].card.type, false);
        }
    }

    private void ApplySpeedBy(CarEntity carEntity, AbsorbingTurboAbilityInfo abilityInfo, CardType abilityDamage)
    {
        // FindIndex returns -1 when the incoming card has no dedicated entry, which selects the
        // common curve.
        var foundIndex = abilityInfo.abilitiesSpeeds.FindIndex(x => x.cardType == abilityDamage);
        AnimationCurve animationCurve;
        if (foundIndex != -1)
        {
            animationCurve = abilityInfo.abilitiesSpeeds[foundIndex].speedCurve;
        }
        else
        {
            animationCurve = abilityInfo.commonSpeedCurve;
        }

        // Checked before ApplySpeedCurve runs, so the flame is added only when no absorbing-turbo
        // effector exists for this car.
        if (!HasSpeedEffectors(carEntity))
        {
            EmitterEntity emitterForAbilityWithType = carsAbilityService.GetEmitterForAbilityWithType(carEntity, EmitterType.Turbine);
            AbilityEntity abilityEntity = abilityContext.CreateEntity();
            abilityEntity.isTurboElement = true;
            abilityEntity.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.TurboFlame]);
            abilityEntity.AddHandler(carEntity);
            abilityEntity.AddParent(emitterForAbilityWithType.abilityRootEmitter.value.GetAppearAbilityRoot(CardType.AbsorbingTurbo), false);
            // The flame lasts as long as the curve, which is the time of its last key; a curve
            // ending at 3 gives a 3-second TimeRemaining.
            abilityEntity.AddTimeRemaining(animationCurve[animationCurve.length - 1].time);
        }

        carsMotionService.ApplySpeedCurve(carEntity, animationCurve, CardType.AbsorbingTurbo);

        soundService.PlaySound("turbo_activated");
    }

    private bool HasSpeedEffectors(CarEntity abilityHandler)
    {
        // Linear scan of a snapshot of the effector group, matching both the card type and the
        // handler car.
        foreach (MotionEntity entity in speedEffectors.GetEntities())
        {
            if (entity.card.type == CardType.AbsorbingTurbo && entity.handler.value == abilityHandler)
            {
                return true;
            }
        }

        return false;
    }
}
