/*
 * Scores shock for a bot car from one check: an enemy in front within frontEnemyMaxDistance.
 * Relevance and weight share that check, so the weight is either 0 or frontEnemyPlusWeight.
 */
using Entitas;

public sealed class ShockBotBehaviour : BotBaseBehaviour
{
    public ShockBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        return botConditions.IsFrontEnemyCloseEnough(ownerCar, data.Shock.frontEnemyMaxDistance, out _);
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        if (botConditions.IsFrontEnemyCloseEnough(ownerCar, data.Shock.frontEnemyMaxDistance, out _))
        {
            result += data.Shock.frontEnemyPlusWeight;
        }

        return result;
    }
}
