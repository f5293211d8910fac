
/// <summary>
/// Scores the atomic rocket card for a bot car from its race position and from the state of the car
/// in first place, found through GetCarWithPlace(1). IsRelevant passes as soon as the owner is not
/// first. Otherwise it checks conditions on the leader and finally whether a first-place bonus is
/// configured. GetDynamicWeight adds a data.AtomicRocket bonus for each condition that holds.
/// </summary>
public class AtomicRocketBotBehaviour : BotBaseBehaviour
{
    /// <summary>
    /// The leader counts as low on health when current health over max health is at or below about
    /// one third.
    /// </summary>
    private const float FirstEnemyHpThresholdRatio = 0.33333334f;

    public AtomicRocketBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        var carWithFirstPlace = botConditions.GetCarWithPlace(1);
        // This returns before the leader checks, so those checks are reached only when the owner
        // is in first place.
        if (!botConditions.IsOnTheFirstPlace(ownerCar)) return true;
        if (carWithFirstPlace != ownerCar && carWithFirstPlace.carHealth.amount / carWithFirstPlace.carHealth.max <= FirstEnemyHpThresholdRatio) return true;
        if (carWithFirstPlace != ownerCar && botConditions.HasTargetingHarpoonHook(carWithFirstPlace)) return true;
        if (carWithFirstPlace != ownerCar && !carWithFirstPlace.hasGhost) return true;
        if (carWithFirstPlace != ownerCar && botConditions.HasTargetingBeacon(carWithFirstPlace)) return true;

        // When the owner leads, the card is relevant only if onTheFirstPlacePlusWeight is
        // positive; a bonus of zero keeps it out.
        if (data.AtomicRocket.onTheFirstPlacePlusWeight > 0 && ownerCar == carWithFirstPlace) return true;

        return false;
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        if (!botConditions.IsOnTheFirstPlace(ownerCar))
        {
            dynamicWeight += data.AtomicRocket.notOnTheFirstPlacePlusWeight;
        }

        var carWithFirstPlace = botConditions.GetCarWithPlace(1);
        if (carWithFirstPlace != ownerCar && carWithFirstPlace.carHealth.amount / carWithFirstPlace.carHealth.max <= FirstEnemyHpThresholdRatio)
        {
            dynamicWeight += data.AtomicRocket.firstCarHasLowHpPlusWeight;
        }

        if (carWithFirstPlace != ownerCar && botConditions.HasTargetingHarpoonHook(carWithFirstPlace))
        {
            dynamicWeight += data.AtomicRocket.firstCarUnderHarpoonPlusWeight;
        }

        if (carWithFirstPlace != ownerCar && !carWithFirstPlace.hasGhost)
        {
            dynamicWeight += data.AtomicRocket.firstCarNotUnderGhostPlusWeight;
        }
        
        if (carWithFirstPlace != ownerCar && botConditions.HasTargetingBeacon(carWithFirstPlace))
        {
            dynamicWeight += data.AtomicRocket.firstCarUnderBeaconPlusWeight;
        }

        if (carWithFirstPlace == ownerCar)
        {
            dynamicWeight += data.AtomicRocket.onTheFirstPlacePlusWeight;
        }

        return dynamicWeight;
    }
}
