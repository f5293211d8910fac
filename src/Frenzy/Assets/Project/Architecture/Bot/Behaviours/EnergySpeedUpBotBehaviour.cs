/// <summary>
/// Scores the energy speed-up card for a bot car: it is relevant, and gains data.EnergySpeedUp
/// bonuses, when energy is low or when the car has passed half its path on the location.
/// </summary>
public class EnergySpeedUpBotBehaviour : BotBaseBehaviour
{
    public EnergySpeedUpBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        return IsLowEnergy(ownerCar, data.EnergySpeedUp.lowAmountEnergyPercent) || botConditions.IsPassedHalfPathOnLocation(ownerCar);
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        if (IsLowEnergy(ownerCar, data.EnergySpeedUp.lowAmountEnergyPercent))
        {
            dynamicWeight += data.EnergySpeedUp.lowAmountEnergyPlusWeight;
        }

        if (botConditions.IsPassedHalfPathOnLocation(ownerCar))
        {
            dynamicWeight += data.EnergySpeedUp.passedHalfPathPlusWeight;
        }

        return dynamicWeight;
    }

    bool IsLowEnergy(CarEntity ownerCar, float lowEnergyPercent)
    {
        var energyInfo = ownerCar.car.data.Energy;
        // Casting max to float keeps the ratio fractional, so the threshold is a fraction from 0
        // to 1. For example, energy 20 of max 100 gives 0.2, which counts as low against a
        // threshold of 0.25.
        return ownerCar.carEnergy.amount / (float)energyInfo.max <= lowEnergyPercent;
    }
}
