/*
 * Scores spikes for a bot car from two checks: an enemy behind and being in first place. Either
 * check makes it relevant, and each adds its weight.
 */
using Entitas;

public sealed class SpikesBotBehaviour : BotBaseBehaviour
{
    public SpikesBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        return botConditions.DoesBackEnemyExist(ownerCar, out _)
               || botConditions.IsOnTheFirstPlace(ownerCar);
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        // Unlike MineBotBehaviour, this ignores the back enemy's shield state and discards the out
        // value.
        if (botConditions.DoesBackEnemyExist(ownerCar, out _))
        {
            result += data.Spikes.backEnemyPlusWeight;
        }

        if (botConditions.IsOnTheFirstPlace(ownerCar))
        {
            result += data.Spikes.onFirstPlacePlusWeight;
        }

        return result;
    }
}
