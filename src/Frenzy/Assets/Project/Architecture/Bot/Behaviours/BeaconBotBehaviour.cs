
/// <summary>
/// Scores the beacon card for a bot car, mostly from the absence of danger: no targeters, no
/// self-destruction or rear flamethrower nearby, and no mines or spikes ahead. A front enemy with
/// low health also counts. IsRelevant returns true on the first of these that holds, and
/// GetDynamicWeight adds the matching data.Beacon bonus for each one.
/// </summary>
public class BeaconBotBehaviour : BotBaseBehaviour
{
    /// <summary>
    /// The front enemy counts as low on health when current health over max health is at or below
    /// about one third.
    /// </summary>
    private const float EnemyLowHpThreshold = 0.33333334f;

    public BeaconBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        if (botConditions.HasNoTargeters(ownerCar)) return true;
        if (!botConditions.IsSelfDestructionCloseEnough(ownerCar, data.Beacon.selfDestructionMaxDistance)) return true;
        if (!botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.Beacon.backFlamethrowerMaxDistance, out float _)) return true;
        if (!botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.Beacon.frontMineOrSpikesMaxDistance)) return true;

        // The front enemy is searched within a fixed range of 9999 rather than a configured one. A
        // null result, meaning no such enemy, skips the health test.
        var carWithFrontEnemy = botConditions.GetFrontEnemy(ownerCar, 9999);
        if (carWithFrontEnemy != null && carWithFrontEnemy.carHealth.amount / carWithFrontEnemy.carHealth.max <= EnemyLowHpThreshold) return true;

        return false;
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        if (botConditions.HasNoTargeters(ownerCar))
        {
            dynamicWeight += data.Beacon.notTargetingOnMePlusWeight;
        }

        if (!botConditions.IsSelfDestructionCloseEnough(ownerCar, data.Beacon.selfDestructionMaxDistance))
        {
            dynamicWeight += data.Beacon.noSelfDestructionInRadiusPlusWeight;
        }

        if (!botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.Beacon.backFlamethrowerMaxDistance, out float _))
        {
            dynamicWeight += data.Beacon.noBackFlamethrowerPlusWeight;
        }

        if (!botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.Beacon.frontMineOrSpikesMaxDistance))
        {
            dynamicWeight += data.Beacon.noFrontMineOrSpikesPlusWeight;
        }

        var carWithFrontEnemy = botConditions.GetFrontEnemy(ownerCar, 9999);
        if (carWithFrontEnemy != null && carWithFrontEnemy.carHealth.amount / carWithFrontEnemy.carHealth.max <= EnemyLowHpThreshold)
        {
            dynamicWeight += data.Beacon.frontEnemyLowHpPlusWeight;
        }

        return dynamicWeight;
    }
}
