/*
 * Scores rocket swarm use for a bot car from five conditions: being in first place, no targeters
 * on the car, and no nearby self-destruction, no front mines or spikes, and no back flamethrower.
 * IsRelevant ORs the same five checks that GetDynamicWeight sums, so any condition that adds
 * weight also makes it relevant.
 */
using Entitas;

public sealed class RocketSwarmBotBehaviour : BotBaseBehaviour
{
    public RocketSwarmBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        return botConditions.IsOnTheFirstPlace(ownerCar)
               || botConditions.HasNoTargeters(ownerCar)
               || !botConditions.IsSelfDestructionCloseEnough(
                   ownerCar,
                   data.RocketSwarm.selfDestructionMaxDistance)
               || !botConditions.AreFrontMinesAndSpikesCloseEnough(
                   ownerCar,
                   data.RocketSwarm.frontMineOrSpikesMaxDistance)
               || !botConditions.IsBackFlamethrowerCloseEnough(
                   ownerCar,
                   data.RocketSwarm.backFlamethrowerMaxDistance,
                   out _);
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        // Here being in first place is a bonus. RocketBotBehaviour uses an enemy shield running
        // out in this slot instead.
        if (botConditions.IsOnTheFirstPlace(ownerCar))
        {
            result += data.RocketSwarm.onFirstPlacePlusWeight;
        }

        if (botConditions.HasNoTargeters(ownerCar))
        {
            result += data.RocketSwarm.notTargetingOnMePlusWeight;
        }

        // The hazard checks are negated, so a hazard out of range adds its weight. With all three
        // out of range, all three no-hazard weights stack.
        if (!botConditions.IsSelfDestructionCloseEnough(ownerCar, data.RocketSwarm.selfDestructionMaxDistance))
        {
            result += data.RocketSwarm.noSelfDestructionInRadiusPlusWeight;
        }

        if (!botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar,
                data.RocketSwarm.frontMineOrSpikesMaxDistance))
        {
            result += data.RocketSwarm.noFrontMineOrSpikesPlusWeight;
        }

        if (!botConditions.IsBackFlamethrowerCloseEnough(ownerCar,
                data.RocketSwarm.backFlamethrowerMaxDistance,
                out _))
        {
            result += data.RocketSwarm.noBackFlamethrowerPlusWeight;
        }

        return result;
    }
}
