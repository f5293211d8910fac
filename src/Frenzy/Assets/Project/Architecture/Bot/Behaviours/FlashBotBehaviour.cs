/// <summary>
/// Scores the flash card for a bot car: it is relevant when mines or spikes lie ahead within the
/// configured distance or the car is not first. A data.Flash bonus is added for each of these that
/// holds, so both together give the sum of the two bonuses.
/// </summary>
public sealed class FlashBotBehaviour : BotBaseBehaviour
{
    public FlashBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        return botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.Flash.frontMineOrSpikesMaxDistance) || !botConditions.IsOnTheFirstPlace(ownerCar);
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        if (botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.Flash.frontMineOrSpikesMaxDistance))
        {
            dynamicWeight += data.Flash.frontMineOrSpikesPlusWeight;
        }

        if (!botConditions.IsOnTheFirstPlace(ownerCar))
        {
            dynamicWeight += data.Flash.notOnTheFirstPlacePlusWeight;
        }

        return dynamicWeight;
    }
}
