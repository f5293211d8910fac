
/// <summary>
/// Scores the frozen rocket card for a bot car. IsRelevant combines seven conditions with OR, and
/// GetDynamicWeight adds a data.FrozenRocket bonus for each one that holds. The conditions are an
/// enemy shield about to elapse, no one targeting the car, no self-destruction, front mines or
/// spikes, or rear flamethrower nearby, the car being second, and only two cars being alive.
/// </summary>
public class FrozenRocketBotBehaviour : BotBaseBehaviour
{
    public FrozenRocketBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    /// <summary>
    /// hasPlace is checked first, so place is read only when the car has that component; a car
    /// without it never counts as second.
    /// </summary>
    public bool IsOnSecondPlace => ownerCar.hasPlace && ownerCar.place.value == 2;

    public override bool IsRelevant()
    {
        // This is computed before the return, so it always runs, while the remaining conditions
        // stop after the first one that is true.
        var hasElapsingShieldMate = botConditions.DoElapsingShieldsExist(ownerCar, data.FrozenRocket.watchesForEnemyElapsingShield, data.FrozenRocket.enemyElapsingShieldTimeRemaining);

        return hasElapsingShieldMate ||
               botConditions.HasNoTargeters(ownerCar) ||
               !botConditions.IsSelfDestructionCloseEnough(ownerCar, data.FrozenRocket.selfDestructionMaxDistance) ||
               !botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.FrozenRocket.frontMineOrSpikesMaxDistance) ||
               !botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.FrozenRocket.backFlamethrowerMaxDistance, out float _) ||
               IsOnSecondPlace ||
               botConditions.IsAliveTwoCars;
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        if (botConditions.DoElapsingShieldsExist(ownerCar, data.FrozenRocket.watchesForEnemyElapsingShield, data.FrozenRocket.enemyElapsingShieldTimeRemaining))
        {
            dynamicWeight += data.FrozenRocket.enemyElapsingShieldPlusWeight;
        }

        if (botConditions.HasNoTargeters(ownerCar))
        {
            dynamicWeight += data.FrozenRocket.notTargetingOnMePlusWeight;
        }

        if (!botConditions.IsSelfDestructionCloseEnough(ownerCar, data.FrozenRocket.selfDestructionMaxDistance))
        {
            dynamicWeight += data.FrozenRocket.noSelfDestructionInRadiusPlusWeight;
        }

        if (!botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.FrozenRocket.frontMineOrSpikesMaxDistance))
        {
            dynamicWeight += data.FrozenRocket.noFrontMineOrSpikesPlusWeight;
        }

        if (!botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.FrozenRocket.backFlamethrowerMaxDistance, out float _))
        {
            dynamicWeight += data.FrozenRocket.noBackFlamethrowerPlusWeight;
        }

        if (IsOnSecondPlace)
        {
            dynamicWeight += data.FrozenRocket.secondPlacePlusWeight;
        }

        // Bonuses stack: for example, secondPlacePlusWeight 6 and aliveTwoCarsPlusWeight 4 give 10
        // when the car is second of the last two alive.
        if (botConditions.IsAliveTwoCars)
        {
            dynamicWeight += data.FrozenRocket.aliveTwoCarsPlusWeight;
        }

        return dynamicWeight;
    }
}
