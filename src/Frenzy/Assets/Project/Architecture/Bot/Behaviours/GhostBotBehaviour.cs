
/// <summary>
/// Scores the ghost card for a bot car. IsRelevant returns true on the first of four conditions (no
/// self-destruction nearby, low health, leading the race, a drone targeting the car), and
/// GetDynamicWeight adds the matching data.Ghost bonus for each one that holds.
/// </summary>
public class GhostBotBehaviour : BotBaseBehaviour
{
    /// <summary>
    /// The owner car counts as low on health when current health over max health is at or below
    /// about one third.
    /// </summary>
    private const float LowHpThresholdRatio = 0.33333334f;

    public GhostBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        if (!botConditions.IsSelfDestructionCloseEnough(ownerCar, data.Ghost.selfDestructionMaxDistance)) return true;
        if (ownerCar.carHealth.amount / ownerCar.carHealth.max <= LowHpThresholdRatio) return true;
        if (botConditions.IsOnTheFirstPlace(ownerCar)) return true;
        if (botConditions.HasTargetingDrone(ownerCar, out var _)) return true;

        return false;
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        if (!botConditions.IsSelfDestructionCloseEnough(ownerCar, data.Ghost.selfDestructionMaxDistance))
        {
            dynamicWeight += data.Ghost.noSelfDestructionInRadiusPlusWeight;
        }

        if (ownerCar.carHealth.amount / ownerCar.carHealth.max <= LowHpThresholdRatio)
        {
            dynamicWeight += data.Ghost.lowHpPlusWeight;
        }

        if (botConditions.IsOnTheFirstPlace(ownerCar))
        {
            dynamicWeight += data.Ghost.onFirstPlacePlusWeight;
        }

        if (botConditions.HasTargetingDrone(ownerCar, out var _))
        {
            dynamicWeight += data.Ghost.targetingDronePlusWeight;
        }

        return dynamicWeight;
    }
}
