/*
 * Scores turbo for a bot car from four conditions: an active energy boost, an enemy in front, free
 * cells ahead, and a configuration flag. Any one of them makes it relevant, and each adds its own
 * weight.
 */
using Entitas;

public sealed class TurboBotBehaviour : BotBaseBehaviour
{
    /// <summary>
    /// This range is a fixed constant rather than a value from data, so every bot uses the same
    /// front-enemy reach for turbo.
    /// </summary>
    private const float FrontEnemyMaxDistance = 10_000;

    public TurboBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        var canOvertakeToSwitchTarget = CanOvertakeToSwitchTarget();

        return HasEnergyBoost()
               || botConditions.IsFrontEnemyCloseEnough(ownerCar, FrontEnemyMaxDistance, out _)
               || botConditions.HasFreeForwardCells(ownerCar)
               || canOvertakeToSwitchTarget;
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        if (HasEnergyBoost())
        {
            result += data.Turbo.boostEnergyPlusWeight;
        }

        if (botConditions.IsFrontEnemyCloseEnough(ownerCar, FrontEnemyMaxDistance, out _))
        {
            result += data.Turbo.forwardCarPlusWeight;
        }

        if (botConditions.HasFreeForwardCells(ownerCar))
        {
            result += data.Turbo.freeForwardCellPlusWeight;
        }

        if (CanOvertakeToSwitchTarget())
        {
            result += data.Turbo.overtakeToSwitchTargetPlusWeight;
        }

        return result;
    }

    private bool HasEnergyBoost()
    {
        return ownerCar.hasEnergyBoost;
    }

    /// <summary>
    /// Reads only the watchesForOvertakeTargetSwitch flag. When the flag is set, this behaviour is
    /// always relevant and always receives overtakeToSwitchTargetPlusWeight.
    /// </summary>
    private bool CanOvertakeToSwitchTarget()
    {
        return data.Turbo.watchesForOvertakeTargetSwitch;
    }
}
