/*
 * Scores plain rocket use for a bot car from five conditions: an enemy shield running out, no
 * targeters on the car, and no nearby self-destruction, no front mines or spikes, and no back
 * flamethrower. IsRelevant ORs the same five checks that GetDynamicWeight sums, so any condition
 * that adds weight also makes the behaviour relevant.
 */
using Entitas;
using UnityEngine;

public sealed class RocketBotBehaviour : BotBaseBehaviour
{
    public RocketBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        // The OR stops at the first true check. The flamethrower check's out value is discarded.
        return botConditions.DoElapsingShieldsExist(
                   ownerCar,
                   data.Rocket.watchesForEnemyElapsingShield,
                   data.Rocket.enemyElapsingShieldTimeRemaining)
               || botConditions.HasNoTargeters(ownerCar)
               || !botConditions.IsSelfDestructionCloseEnough(
                   ownerCar,
                   data.Rocket.selfDestructionMaxDistance)
               || !botConditions.AreFrontMinesAndSpikesCloseEnough(
                   ownerCar,
                   data.Rocket.frontMineOrSpikesMaxDistance)
               || !botConditions.IsBackFlamethrowerCloseEnough(
                   ownerCar,
                   data.Rocket.backFlamethrowerMaxDistance,
                   out _);
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        if (botConditions.DoElapsingShieldsExist(
                ownerCar,
                data.Rocket.watchesForEnemyElapsingShield,
                data.Rocket.enemyElapsingShieldTimeRemaining))
        {
            result += data.Rocket.enemyElapsingShieldPlusWeight;
        }

        if (botConditions.HasNoTargeters(ownerCar))
        {
            result += data.Rocket.notTargetingOnMePlusWeight;
        }

        // The negated proximity checks reward safe surroundings. With all three hazards out of
        // range, all three no-hazard weights are added.
        if (!botConditions.IsSelfDestructionCloseEnough(ownerCar, data.Rocket.selfDestructionMaxDistance))
        {
            result += data.Rocket.noSelfDestructionInRadiusPlusWeight;
        }

        if (!botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.Rocket.frontMineOrSpikesMaxDistance))
        {
            result += data.Rocket.noFrontMineOrSpikesPlusWeight;
        }

        if (!botConditions.IsBackFlamethrowerCloseEnough(
                ownerCar,
                data.Rocket.backFlamethrowerMaxDistance,
                out _))
        {
            result += data.Rocket.noBackFlamethrowerPlusWeight;
        }

        return result;
    }
}
