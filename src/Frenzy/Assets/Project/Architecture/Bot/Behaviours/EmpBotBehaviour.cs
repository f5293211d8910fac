/*
 * Scores the EMP card for a bot car from threats it could cancel. Besides the shared BotConditions
 * checks (critical-distance rocket, nearby self-destruction, rear flamethrower, targeting drone),
 * it sphere-casts for abilities within the EMP radius around the car. It keeps only casts whose
 * card type has an entry in data.Emp.surroundingAbilitiesPlusWeight and judges whether each one
 * threatens the owner. IsRelevant stops at the first threatening cast, while GetDynamicWeight sums
 * the configured weight of every such cast.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public class EmpBotBehaviour : BotBaseBehaviour
{
    /// <summary>
    /// This set is created once and passed to every SphereCastAbilities call.
    /// </summary>
    private readonly HashSet<AbilityCastDef> castBuffer;
    private readonly IGroup<CardEntity> cardsWithHandler;
    private readonly CarsAbilityService carsAbilityService;

    public EmpBotBehaviour(Contexts contexts, Services services, CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
        castBuffer = new HashSet<AbilityCastDef>();
        // An Entitas group of cards that have both a Card and a Handler component; CastAbilities
        // scans it for the owner's EMP card.
        cardsWithHandler = contexts.card.GetGroup(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.Handler));
        carsAbilityService = services.CarsAbilityService;
    }

    public override bool IsRelevant()
    {
        // Only the out flag is used here; the call's result is discarded.
        botConditions.HasTargetingRocket(ownerCar, true, data.Emp.criticalDistanceRocketValue, out var anyCarWantsCriticalDistanceRocket);
        var haveAbilitiesAround = botConditions.IsSelfDestructionCloseEnough(ownerCar, data.Emp.selfDestructionMaxDistance) ||
                                  botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.Emp.backFlamethrowerMaxDistance, out float _) ||
                                  botConditions.HasTargetingDrone(ownerCar, out var _);

        var surroundingAbilitiesCastRelevant = false;
        foreach (var abilityCast in CastAbilities(castBuffer))
        {
            if (!data.Emp.surroundingAbilitiesPlusWeight.ContainsKey(abilityCast.cardType)) continue;

            switch (abilityCast.type)
            {
                case AbilityCastDef.Type.OnCar:
                    // A cast attached to a car counts only when that car is not the owner. This
                    // assignment may set the flag to false, but the loop breaks as soon as it
                    // becomes true.
                    surroundingAbilitiesCastRelevant = abilityCast.entity != ownerCar;
                    break;
                case AbilityCastDef.Type.Independent:
                case AbilityCastDef.Type.Preparation:
                    if (DoesAbilityThreaten((AbilityEntity)abilityCast.entity)) surroundingAbilitiesCastRelevant = true;
                    break;
                default:
                    // Other cast types skip the break check and move on to the next cast.
                    continue;
            }

            if (surroundingAbilitiesCastRelevant) break;
        }


        return anyCarWantsCriticalDistanceRocket ||
               haveAbilitiesAround ||
               surroundingAbilitiesCastRelevant;
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        botConditions.HasTargetingRocket(ownerCar, true, data.Emp.criticalDistanceRocketValue, out var haveCriticalDistanceRocket);
        if (haveCriticalDistanceRocket) dynamicWeight += data.Emp.criticalDistanceRocketPlusWeight;

        if (botConditions.IsSelfDestructionCloseEnough(ownerCar, data.Emp.selfDestructionMaxDistance)) dynamicWeight += data.Emp.selfDestructionInRadiusPlusWeight;
        if (botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.Emp.backFlamethrowerMaxDistance, out float _)) dynamicWeight += data.Emp.backFlamethrowerPlusWeight;
        if (botConditions.HasTargetingDrone(ownerCar, out var _)) dynamicWeight += data.Emp.targetingDronePlusWeight;

        float empCastsDynamicWeight = 0;
        foreach (var abilityCast in CastAbilities(castBuffer))
        {
            if (!data.Emp.surroundingAbilitiesPlusWeight.ContainsKey(abilityCast.cardType)) continue;

            switch (abilityCast.type)
            {
                case AbilityCastDef.Type.OnCar:
                    if (abilityCast.entity != ownerCar) empCastsDynamicWeight += data.Emp.surroundingAbilitiesPlusWeight[abilityCast.cardType];
                    break;
                case AbilityCastDef.Type.Independent:
                case AbilityCastDef.Type.Preparation:
                    if (DoesAbilityThreaten((AbilityEntity)abilityCast.entity)) empCastsDynamicWeight += data.Emp.surroundingAbilitiesPlusWeight[abilityCast.cardType];
                    break;
                default:
                    continue;
            }
        }

        // Cast weights are summed as a float and rounded once. For example, three casts weighted
        // 0.4 give 1.2 and add 1, where rounding each weight separately would add 0.
        return dynamicWeight + Mathf.RoundToInt(empCastsDynamicWeight);
    }

    private HashSet<AbilityCastDef> CastAbilities(HashSet<AbilityCastDef> buffer)
    {
        CardEntity empCardEntity = null;
        foreach (var cardEntity in cardsWithHandler)
        {
            if (cardEntity.card.type == CardType.Emp && cardEntity.handler.value == ownerCar)
            {
                empCardEntity = cardEntity;
                break;
            }
        }

        // This requires the owner to hold an Emp card, found by the loop above.
        var empLevel = empCardEntity.level.value;
        var info = (EmpAbilityData)Data.Cards.GetCardAbilityData(CardType.Emp);
        var empRadius = info.GetInfo(empLevel).radius;

        // The radius comes from the ability info at the EMP card level, and the sphere is centred
        // on the owner's body position.
        return carsAbilityService.SphereCastAbilities(ownerCar.bodyPosition.value.GetPosition(), empRadius, buffer);
    }

    /// <summary>
    /// An ability threatens the owner when it is still preparing, when another car holds it with no
    /// target, when it targets the owner, or when it has neither a handler nor a target.
    /// </summary>
    private bool DoesAbilityThreaten(AbilityEntity abilityEntity)
    {
        return abilityEntity.hasAbilityPreparation ||
               (abilityEntity.hasHandler && !abilityEntity.hasTarget && abilityEntity.handler.value != ownerCar) ||
               (abilityEntity.hasTarget && abilityEntity.target.value == ownerCar) ||
               (!abilityEntity.hasHandler && !abilityEntity.hasTarget);
    }
}
