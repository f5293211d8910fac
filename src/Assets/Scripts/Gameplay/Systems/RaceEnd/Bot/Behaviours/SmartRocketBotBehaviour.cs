/*
 * Scores smart rocket use for a bot car from five conditions: not being in first place, no
 * targeters, and no nearby self-destruction, no front mines or spikes, and no back flamethrower.
 * IsRelevant ORs the same five checks that GetDynamicWeight sums, so any condition that adds
 * weight also makes the behaviour relevant.
 */
using Entitas;

public class SmartRocketBotBehaviour : BotBaseBehaviour
{
    public SmartRocketBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        // The first trigger is not being in first place. RocketSwarmBotBehaviour uses being in
        // first place instead.
        return !botConditions.IsOnTheFirstPlace(ownerCar)
               || botConditions.HasNoTargeters(ownerCar)
               || !botConditions.IsSelfDestructionCloseEnough(ownerCar,
                   data.SmartRocket.selfDestructionMaxDistance)
               || !botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar,
                   data.SmartRocket.frontMineOrSpikesMaxDistance)
               || !botConditions.IsBackFlamethrowerCloseEnough(ownerCar,
                   data.SmartRocket.backFlamethrowerMaxDistance,
                   out _);
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        if (!botConditions.IsOnTheFirstPlace(ownerCar))
        {
            result += data.SmartRocket.notOnTheFirstPlacePlusWeight;
        }

        if (botConditions.HasNoTargeters(ownerCar))
        {
            result += data.SmartRocket.notTargetingOnMePlusWeight;
        }

        // For a car in second place with no targeters and every hazard out of range, all five
        // weights are added.
        if (!botConditions.IsSelfDestructionCloseEnough(ownerCar,
                data.SmartRocket.selfDestructionMaxDistance))
        {
            result += data.SmartRocket.noSelfDestructionInRadiusPlusWeight;
        }

        if (!botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar,
                data.SmartRocket.frontMineOrSpikesMaxDistance))
        {
            result += data.SmartRocket.noFrontMineOrSpikesPlusWeight;
        }

        if (!botConditions.IsBackFlamethrowerCloseEnough(
                ownerCar,
                data.SmartRocket.backFlamethrowerMaxDistance,
                out _))
        {
            result += data.SmartRocket.noBackFlamethrowerPlusWeight;
        }

        return result;
    }
}
