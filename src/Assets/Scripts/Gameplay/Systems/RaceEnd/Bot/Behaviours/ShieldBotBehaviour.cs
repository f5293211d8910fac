/*
 * Scores shield use for a bot car against six threats: a targeting rocket, a targeting shock,
 * front mines or spikes, a nearby self-destruction, a back flamethrower, and a targeting drone.
 * IsRelevant rejects a car that already has a shield. GetDynamicWeight has no such check and sums
 * the threat weights regardless of the current shield.
 */
using Entitas;

public sealed class ShieldBotBehaviour : BotBaseBehaviour
{
    public ShieldBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        // The shield test sits outside the parentheses, so it gates the whole OR of threats. An
        // already shielded car is never relevant, whatever threats exist.
        return !ownerCar.hasShield
               && (botConditions.HasTargetingRocket(ownerCar, false, 0, out _)
                   || botConditions.HasTargetingShock(ownerCar, out _)
                   || botConditions.AreFrontMinesAndSpikesCloseEnough(
                       ownerCar,
                       data.Shield.frontMineOrSpikesMaxDistance)
                   || botConditions.IsSelfDestructionCloseEnough(
                       ownerCar,
                       data.Shield.selfDestructionMaxDistance)
                   || botConditions.IsBackFlamethrowerCloseEnough(
                       ownerCar,
                       data.Shield.backFlamethrowerMaxDistance,
                       out _)
                   || botConditions.HasTargetingDrone(ownerCar, out _));
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        if (botConditions.HasTargetingRocket(ownerCar, false, 0, out _))
        {
            result += data.Shield.hasTargetingRocketPlusWeight;
        }

        if (botConditions.HasTargetingShock(ownerCar, out _))
        {
            result += data.Shield.hasTargetingShockPlusWeight;
        }

        if (botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.Shield.frontMineOrSpikesMaxDistance))
        {
            result += data.Shield.frontMineOrSpikesPlusWeight;
        }

        // Here a nearby self-destruction raises the weight. The rocket behaviours do the opposite
        // and reward its absence.
        if (botConditions.IsSelfDestructionCloseEnough(ownerCar, data.Shield.selfDestructionMaxDistance))
        {
            result += data.Shield.hasSelfDestructionInRadiusPlusWeight;
        }

        if (botConditions.IsBackFlamethrowerCloseEnough(
            ownerCar,
            data.Shield.backFlamethrowerMaxDistance,
            out _))
        {
            result += data.Shield.backFlamethrowerPlusWeight;
        }

        if (botConditions.HasTargetingDrone(ownerCar, out _))
        {
            result += data.Shield.hasTargetingDronePlusWeight;
        }

        return result;
    }
}
