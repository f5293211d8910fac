/*
 * Scores a roll for a bot car as a reaction to threats: a targeting rocket, front mines or spikes,
 * a back flamethrower, a close harpoon hook, a targeting beacon, and a close grenade. IsRelevant
 * ORs the same six checks that GetDynamicWeight sums, so every threat that adds weight also makes
 * the roll relevant.
 */
using Entitas;

public class RollBotBehaviour : BotBaseBehaviour
{
    public RollBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        // HasTargetingRocket takes the same false and 0 arguments as in ShieldBotBehaviour, and
        // its out value is unused.
        return botConditions.HasTargetingRocket(ownerCar, false, 0, out _)
               || botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar,
                   data.Roll.frontMineOrSpikesMaxDistance)
               || botConditions.IsBackFlamethrowerCloseEnough(
                   ownerCar,
                   data.Roll.backFlamethrowerMaxDistance,
                   out _)
               || (botConditions.HasClosestHarpoonHook(ownerCar, out var harpoonHookDistance)
                   && harpoonHookDistance <= data.Roll.backHarpoonHookMaxDistance)
               || botConditions.HasTargetingBeacon(ownerCar)
               || (botConditions.HasClosestGrenade(ownerCar, out var grenadeDistance)
                   && grenadeDistance <= data.Roll.closestGrenadeMaxDistance);
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        if (botConditions.HasTargetingRocket(ownerCar, false, 0, out _))
        {
            result += data.Roll.hasTargetingRocketPlusWeight;
        }

        if (botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.Roll.frontMineOrSpikesMaxDistance))
        {
            result += data.Roll.frontMineOrSpikesPlusWeight;
        }

        if (botConditions.IsBackFlamethrowerCloseEnough(
            ownerCar,
            data.Roll.backFlamethrowerMaxDistance,
            out _))
        {
            result += data.Roll.backFlamethrowerPlusWeight;
        }

        // The hook and grenade checks have two parts: the object must exist, and its reported
        // distance must be at or below the configured maximum. For example, a hook at 5 with a
        // maximum of 5 counts.
        if (botConditions.HasClosestHarpoonHook(ownerCar, out var harpoonHookDistance)
            && harpoonHookDistance <= data.Roll.backHarpoonHookMaxDistance)
        {
            result += data.Roll.backHarpoonHookPlusWeight;
        }

        if (botConditions.HasTargetingBeacon(ownerCar))
        {
            result += data.Roll.hasTargetingBeaconPlusWeight;
        }

        if (botConditions.HasClosestGrenade(ownerCar, out var grenadeDistance)
            && grenadeDistance <= data.Roll.closestGrenadeMaxDistance)
        {
            result += data.Roll.closestGrenadePlusWeight;
        }

        return result;
    }
}
