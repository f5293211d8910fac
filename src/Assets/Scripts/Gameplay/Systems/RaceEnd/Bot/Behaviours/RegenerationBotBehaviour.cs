/*
 * Scores regeneration for a bot car from two signals, low health and a targeting killer rocket.
 * Either signal makes it relevant, and each adds its configured weight.
 */
using Entitas;
using UnityEngine;

public sealed class RegenerationBotBehaviour : BotBaseBehaviour
{
    public RegenerationBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        return IsHealthLowEnough()
            || botConditions.HasTargetingKillerRocket(ownerCar);
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        if (IsHealthLowEnough())
        {
            result += data.Regeneration.lowHealthPlusWeight;
        }

        if (botConditions.HasTargetingKillerRocket(ownerCar))
        {
            result += data.Regeneration.hasTargetingKillerRocketPlusWeight;
        }

        return result;
    }

    /// <summary>
    /// Health at or below lowHealthValue counts as low. With a threshold of 30, a car at exactly 30
    /// health qualifies.
    /// </summary>
    private bool IsHealthLowEnough()
    {
        return ownerCar.carHealth.amount <= data.Regeneration.lowHealthValue;
    }
}
