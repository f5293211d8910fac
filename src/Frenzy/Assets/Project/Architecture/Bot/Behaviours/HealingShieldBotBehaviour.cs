
/// <summary>
/// Scores the healing shield card for a bot car. IsRelevant and GetDynamicWeight check a targeting
/// rocket and its critical distance, nearby self-destruction, a rear flamethrower and a targeting
/// drone, using data.HealingShield values. Relevance also requires that the car does not yet have a
/// healing shield.
/// </summary>
public class HealingShieldBotBehaviour : BotBaseBehaviour
{
    public HealingShieldBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        // hasCritical holds the call's result and isCriticalDistance holds its out flag; either
        // one makes the card relevant.
        bool hasCritical = botConditions.HasTargetingRocket(ownerCar, data.HealingShield.watchesForCriticalDistanceRocket, data.HealingShield.criticalDistanceRocketValue, out bool isCriticalDistance);
        bool hasShield = !ownerCar.hasHealingShield;
        return hasShield &&
               (hasCritical ||
                isCriticalDistance ||
                botConditions.IsSelfDestructionCloseEnough(ownerCar, data.HealingShield.selfDestructionMaxDistance) ||
                botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.HealingShield.backFlamethrowerMaxDistance, out float _) ||
                botConditions.HasTargetingDrone(ownerCar, out var _));
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        // The critical bonus is added only inside this branch, so bonuses 8 and 4 give 12 for a
        // critical rocket and 8 for any other targeting rocket.
        if (botConditions.HasTargetingRocket(ownerCar, data.HealingShield.watchesForCriticalDistanceRocket, data.HealingShield.criticalDistanceRocketValue, out bool hasCritical))
        {
            dynamicWeight += data.HealingShield.targetingRocketPlusWeight;

            if (hasCritical)
            {
                dynamicWeight += data.HealingShield.criticalDistanceRocketPlusWeight;
            }
        }

        if (botConditions.IsSelfDestructionCloseEnough(ownerCar, data.HealingShield.selfDestructionMaxDistance))
        {
            dynamicWeight += data.HealingShield.selfDestructionInRadiusPlusWeight;
        }

        if (botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.HealingShield.backFlamethrowerMaxDistance, out float _))
        {
            dynamicWeight += data.HealingShield.backFlamethrowerPlusWeight;
        }

        if (botConditions.HasTargetingDrone(ownerCar, out var _))
        {
            dynamicWeight += data.HealingShield.targetingDronePlusWeight;
        }

        return dynamicWeight;
    }
}
