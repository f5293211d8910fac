
/// <summary>
/// Scores the grenade card for a bot car from five conditions: an enemy shield nearing its end,
/// nobody targeting the car, and no self-destruction, front mines or spikes, or rear flamethrower
/// within the data.Grenade distances. IsRelevant is true when any of them holds, and
/// GetDynamicWeight adds each one's bonus.
/// </summary>
public class GrenadeBotBehaviour : BotBaseBehaviour
{
    public GrenadeBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        // This is evaluated before the return, so it always runs; the remaining checks stop at the
        // first one that is true.
        var hasElapsingShieldMate = botConditions.DoElapsingShieldsExist(ownerCar, data.Grenade.watchesForEnemyElapsingShield, data.Grenade.enemyElapsingShieldTimeRemaining);

        return hasElapsingShieldMate ||
               botConditions.HasNoTargeters(ownerCar) ||
               !botConditions.IsSelfDestructionCloseEnough(ownerCar, data.Grenade.selfDestructionMaxDistance) ||
               !botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.Grenade.frontMineOrSpikesMaxDistance) ||
               !botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.Grenade.backFlamethrowerMaxDistance, out float _);
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        if (botConditions.DoElapsingShieldsExist(ownerCar, data.Grenade.watchesForEnemyElapsingShield, data.Grenade.enemyElapsingShieldTimeRemaining))
        {
            dynamicWeight += data.Grenade.enemyElapsingShieldPlusWeight;
        }

        if (botConditions.HasNoTargeters(ownerCar))
        {
            dynamicWeight += data.Grenade.notTargetingOnMePlusWeight;
        }

        if (!botConditions.IsSelfDestructionCloseEnough(ownerCar, data.Grenade.selfDestructionMaxDistance))
        {
            dynamicWeight += data.Grenade.noSelfDestructionInRadiusPlusWeight;
        }

        if (!botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.Grenade.frontMineOrSpikesMaxDistance))
        {
            dynamicWeight += data.Grenade.noFrontMineOrSpikesPlusWeight;
        }

        // For example, with all five bonuses at 2 and every condition true, the weight is 10; with
        // no condition true it is 0.
        if (!botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.Grenade.backFlamethrowerMaxDistance, out float _))
        {
            dynamicWeight += data.Grenade.noBackFlamethrowerPlusWeight;
        }

        return dynamicWeight;
    }
}
