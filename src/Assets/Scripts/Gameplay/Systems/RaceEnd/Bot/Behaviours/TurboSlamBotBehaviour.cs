/*
 * Scores turbo slam for a bot car from two checks: an enemy in front within frontEnemyMaxDistance
 * and being in last place. Either check makes it relevant.
 */
using Entitas;

public sealed class TurboSlamBotBehaviour : BotBaseBehaviour
{
    public TurboSlamBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        return botConditions.IsFrontEnemyCloseEnough(ownerCar, data.TurboSlam.frontEnemyMaxDistance, out _)
               || botConditions.IsOnTheLastPlace(ownerCar);
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        if (botConditions.IsFrontEnemyCloseEnough(ownerCar, data.TurboSlam.frontEnemyMaxDistance, out _))
        {
            result += data.TurboSlam.frontEnemyPlusWeight;
        }

        // The two checks stack. When both hold, the weight is frontEnemyPlusWeight plus
        // onLastPlacePlusWeight.
        if (botConditions.IsOnTheLastPlace(ownerCar))
        {
            result += data.TurboSlam.onLastPlacePlusWeight;
        }

        return result;
    }
}
