/*
 * Scores mine use for a bot car. Both relevance and weight come from three checks: an enemy
 * behind, that enemy's shield state, and whether the car is in first place.
 */
using Entitas;

public sealed class MineBotBehaviour : BotBaseBehaviour
{
    public MineBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        return botConditions.DoesBackEnemyExist(ownerCar, out var isShielded)
            || !isShielded
            || botConditions.IsOnTheFirstPlace(ownerCar);
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        if (botConditions.DoesBackEnemyExist(ownerCar, out var isShielded))
        {
            result += data.Mine.backEnemyPlusWeight;

            // The unshielded bonus only adds on top of the back-enemy bonus. For example, weights
            // 10 and 5 give 15 when an unshielded enemy is behind.
            if (!isShielded)
            {
                result += data.Mine.backEnemyNotShieldedPlusWeight;
            }
        }

        if (botConditions.IsOnTheFirstPlace(ownerCar))
        {
            result += data.Mine.onFirstPlacePlusWeight;
        }

        return result;
    }
}
