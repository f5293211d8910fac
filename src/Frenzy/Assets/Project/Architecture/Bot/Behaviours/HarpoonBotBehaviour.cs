/// <summary>
/// Scores the harpoon card for a bot car, using as its range the rope length, which is the fire
/// distance at the owner's Harpoon card level. IsRelevant needs an enemy in front within that
/// range. GetDynamicWeight returns 0 without such an enemy; otherwise it starts from
/// frontEnemyPlusWeight and adds data.Harpoon bonuses for threats to the owner and for that enemy's
/// state.
/// </summary>
public class HarpoonBotBehaviour : BotBaseBehaviour
{
    public HarpoonBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        var ownerRopeLength = GetOwnerRopeLength();

        return botConditions.IsFrontEnemyCloseEnough(ownerCar, ownerRopeLength, out var _);
    }

    public override int GetDynamicWeight()
    {
        var ownerRopeLength = GetOwnerRopeLength();
        var frontEnemy = botConditions.GetFrontEnemy(ownerCar, ownerRopeLength);

        if (frontEnemy == null) return 0;

        var dynamicWeight = data.Harpoon.frontEnemyPlusWeight;

        if (botConditions.HasTargetingRocket(ownerCar, false, 0, out var _))
        {
            dynamicWeight += data.Harpoon.targetingRocketPlusWeight;
        }

        // Mines and spikes ahead are measured against the rope length rather than a configured
        // distance.
        if (botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, ownerRopeLength))
        {
            dynamicWeight += data.Harpoon.frontMineOrSpikesPlusWeight;
        }

        if (botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.Harpoon.backFlamethrowerMaxDistance, out float _))
        {
            dynamicWeight += data.Harpoon.backFlamethrowerPlusWeight;
        }

        if (botConditions.DoesCarHaveAbilitiesSpeedEffectors(frontEnemy, CardType.Turbo))
        {
            dynamicWeight += data.Harpoon.frontEnemyWithTurboPlusWeight;
        }

        // Either a shock speed effect on the enemy or a shock aimed at it earns the same single
        // bonus.
        if (botConditions.DoesCarHaveAbilitiesSpeedEffectors(frontEnemy, CardType.Shock) ||
            botConditions.HasTargetingShock(frontEnemy, out float _))
        {
            dynamicWeight += data.Harpoon.frontEnemyUnderShockPlusWeight;
        }

        if (botConditions.DoesCarHaveAbilitiesSpeedEffectors(ownerCar, CardType.Harpoon))
        {
            dynamicWeight += data.Harpoon.selfUnderHarpoonPlusWeight;
        }

        if (frontEnemy.isFrozenAbilitiesByRocket)
        {
            dynamicWeight += data.Harpoon.frontEnemyUnderFrozenRocketPlusWeight;
        }

        return dynamicWeight;
    }

    /// <summary>
    /// This requires the owner to hold a Harpoon card; the card level selects which ability info
    /// supplies fireDistance.
    /// </summary>
    float GetOwnerRopeLength()
    {
        var cardLevel = botConditions.GetCard(ownerCar, CardType.Harpoon).level.value;
        var info = ((HarpoonAbilityData)Data.Cards.GetCardAbilityData(CardType.Harpoon)).GetInfo(cardLevel);

        return info.fireDistance;
    }
}
