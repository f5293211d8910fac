/*
 * Scores slowdown for a bot car from three conditions: its Slowdown card's energy state, whether
 * it can already afford TurboSlam, and front mines or spikes combined with an enemy behind.
 * IsRelevant returns at the first condition met, while GetDynamicWeight sums all three.
 */
using Entitas;

public class SlowdownBotBehaviour : BotBaseBehaviour
{
    public SlowdownBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        // The result of GetCard is dereferenced with no null check, so the car must hold a
        // Slowdown card.
        CardEntity card = botConditions.GetCard(ownerCar, CardType.Slowdown);
        if (card.isClassEnergyReduced)
        {
            return true;
        }

        var turboSlamCard = botConditions.GetCard(ownerCar, CardType.TurboSlam);
        // The TurboSlam card is optional, and a missing card just skips this condition. Otherwise
        // the car can afford it when its energy is at or above the card's cost, so a cost of 3
        // with 3 energy counts.
        if (turboSlamCard != null && turboSlamCard.energy.value <= ownerCar.carEnergy.amount)
        {
            return true;
        }

        // Both parts must hold. Mines or spikes ahead with no enemy behind add nothing.
        if (botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.Slowdown.frontMineOrSpikesMaxDistance)
            && botConditions.DoesBackEnemyExist(ownerCar, out _))
        {
            return true;
        }

        return false;
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        CardEntity card = botConditions.GetCard(ownerCar, CardType.Slowdown);
        if (card.isClassEnergyReduced)
        {
            result += data.Slowdown.isCardEnergyReducedWeight;
        }

        var turboSlamCard = botConditions.GetCard(ownerCar, CardType.TurboSlam);
        if (turboSlamCard != null && turboSlamCard.energy.value <= ownerCar.carEnergy.amount)
        {
            result += data.Slowdown.isEnoughEnergyForTurboSlamPlusWeight;
        }

        if (botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.Slowdown.frontMineOrSpikesMaxDistance)
            && botConditions.DoesBackEnemyExist(ownerCar, out _))
        {
            result += data.Slowdown.frontMineOrSpikesAndBackEnemyPlusWeight;
        }

        return result;
    }
}
