
/// <summary>
/// Scores the absorbing shield card for a bot car. IsRelevant and GetDynamicWeight check the same
/// threats through the shared BotConditions, using thresholds and bonuses from
/// data.AbsorbingShield: a rocket targeting the car and its critical distance, nearby
/// self-destruction, a flamethrower behind, and a targeting drone.
/// </summary>
public sealed class AbsorbingShieldBotBehaviour : BotBaseBehaviour
{
    public AbsorbingShieldBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        // hasCritical holds the call's result and isCriticalDistance holds its out flag; either
        // one alone makes the card relevant.
        bool hasCritical = botConditions.HasTargetingRocket(ownerCar, data.AbsorbingShield.watchesForCriticalDistanceRocket, data.AbsorbingShield.criticalDistanceRocketValue, out bool isCriticalDistance);
        // hasShield is true while isAbsorbingShield is off, so an active shield makes the card
        // irrelevant whatever the threats.
        bool hasShield = !ownerCar.isAbsorbingShield;
        return hasShield &&
               (hasCritical ||
                isCriticalDistance ||
                botConditions.IsSelfDestructionCloseEnough(ownerCar, data.AbsorbingShield.selfDestructionMaxDistance) ||
                botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.AbsorbingShield.backFlamethrowerMaxDistance, out float _) ||
                botConditions.HasTargetingDrone(ownerCar, out var _));
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        // Here the out flag is named hasCritical, and its bonus is added only inside this branch.
        // With bonuses 10 and 5, a critical rocket scores 15 and a distant one scores 10.
        if (botConditions.HasTargetingRocket(ownerCar, data.AbsorbingShield.watchesForCriticalDistanceRocket, data.AbsorbingShield.criticalDistanceRocketValue, out bool hasCritical))
        {
            dynamicWeight += data.AbsorbingShield.targetingRocketPlusWeight;

            if (hasCritical)
            {
                dynamicWeight += data.AbsorbingShield.criticalDistanceRocketPlusWeight;
            }
        }

        if (botConditions.IsSelfDestructionCloseEnough(ownerCar, data.AbsorbingShield.selfDestructionMaxDistance))
        {
            dynamicWeight += data.AbsorbingShield.selfDestructionInRadiusPlusWeight;
        }

        if (botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.AbsorbingShield.backFlamethrowerMaxDistance, out float _))
        {
            dynamicWeight += data.AbsorbingShield.backFlamethrowerPlusWeight;
        }

        if (botConditions.HasTargetingDrone(ownerCar, out var _))
        {
            dynamicWeight += data.AbsorbingShield.targetingDronePlusWeight;
        }

        return dynamicWeight;
    }
}
