/*
 * Base class for bot behaviours. Each subclass uses the shared BotConditions queries and its own
 * section of BotBehaviourData to decide whether it is relevant and to sum a weight.
 */
using Entitas;

public abstract class BotBaseBehaviour
{
    protected readonly CarEntity ownerCar;
    protected readonly BotConditions botConditions;
    public readonly BotBehaviourData data;

    public abstract bool IsRelevant();

    public abstract int GetDynamicWeight();

    protected BotBaseBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
    {
        this.ownerCar = ownerCar;
        this.botConditions = botConditions;
        this.data = data;
    }
}
