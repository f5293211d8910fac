
/// <summary>
/// Scores the drone card for a bot car: it is relevant only while an enemy is within
/// data.Drone.closeEnemyMaxDistance, and the same check adds closeEnemyPlusWeight, so the weight is
/// either 0 or that bonus.
/// </summary>
public sealed class DroneBotBehaviour : BotBaseBehaviour
{
    public DroneBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        return botConditions.IsEnemyCloseEnough(ownerCar, data.Drone.closeEnemyMaxDistance);
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        if (botConditions.IsEnemyCloseEnough(ownerCar, data.Drone.closeEnemyMaxDistance))
        {
            dynamicWeight += data.Drone.closeEnemyPlusWeight;
        }

        return dynamicWeight;
    }
}
