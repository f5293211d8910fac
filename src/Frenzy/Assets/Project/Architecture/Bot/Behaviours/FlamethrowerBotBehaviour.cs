
/// <summary>
/// Scores the flamethrower card for a bot car: it is relevant only while an enemy in front is
/// within data.Flamethrower.frontEnemyMaxDistance, and the same check makes the weight either 0 or
/// frontEnemyPlusWeight.
/// </summary>
public sealed class FlamethrowerBotBehaviour : BotBaseBehaviour
{
    public FlamethrowerBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        return botConditions.IsFrontEnemyCloseEnough(ownerCar, data.Flamethrower.frontEnemyMaxDistance, out var _);
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        if (botConditions.IsFrontEnemyCloseEnough(ownerCar, data.Flamethrower.frontEnemyMaxDistance, out var _))
        {
            dynamicWeight += data.Flamethrower.frontEnemyPlusWeight;
        }

        return dynamicWeight;
    }
}
