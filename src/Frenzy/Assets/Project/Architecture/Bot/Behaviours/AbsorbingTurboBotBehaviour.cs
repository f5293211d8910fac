
/// <summary>
/// Scores the absorbing turbo card for a bot car. IsRelevant returns true at the first condition
/// that holds, and GetDynamicWeight adds the matching data.AbsorbingTurbo bonus for each condition,
/// so anything that makes the card relevant also raises its weight. The conditions are incoming
/// rockets, drones and shocks, nearby self-destruction, a flamethrower behind, leading the race,
/// trailing a ghosted leader in second place, and carrying a beacon mark.
/// </summary>
public class AbsorbingTurboBotBehaviour : BotBaseBehaviour
{
    public AbsorbingTurboBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        // The critical-distance options are off here (false, 0) and the out flag is discarded, so
        // only the call's result matters.
        if (botConditions.HasTargetingRocket(ownerCar, false, 0, out var _)) return true;
        if (botConditions.IsSelfDestructionCloseEnough(ownerCar, data.AbsorbingTurbo.selfDestructionMaxDistance)) return true;
        if (botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.AbsorbingTurbo.backFlamethrowerMaxDistance, out var _)) return true;
        if (botConditions.HasTargetingDrone(ownerCar, out var _)) return true;
        if (botConditions.IsOnTheFirstPlace(ownerCar)) return true;
        if (botConditions.HasTargetingShock(ownerCar, out var _)) return true;

        // This matches only when the owner is second and the leader has a ghost. The null check
        // keeps hasGhost from being read when no car holds first place.
        var carWithFirstPlace = botConditions.GetCarWithPlace(1);
        var carWithSecondPlace = botConditions.GetCarWithPlace(2);
        if (carWithSecondPlace == ownerCar && carWithFirstPlace != null && carWithFirstPlace.hasGhost) return true;

        if(ownerCar.isBeaconMark) return true;
        
        return false;
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        if (botConditions.HasTargetingRocket(ownerCar, false, 0, out var _))
        {
            dynamicWeight += data.AbsorbingTurbo.targetingRocketPlusWeight;
        }

        if (botConditions.IsSelfDestructionCloseEnough(ownerCar, data.AbsorbingTurbo.selfDestructionMaxDistance))
        {
            dynamicWeight += data.AbsorbingTurbo.hasSelfDestructionInRadiusPlusWeight;
        }

        if (botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.AbsorbingTurbo.backFlamethrowerMaxDistance, out var _))
        {
            dynamicWeight += data.AbsorbingTurbo.backFlamethrowerPlusWeight;
        }

        if (botConditions.HasTargetingDrone(ownerCar, out var _))
        {
            dynamicWeight += data.AbsorbingTurbo.hasTargetingDronePlusWeight;
        }

        if (botConditions.IsOnTheFirstPlace(ownerCar))
        {
            dynamicWeight += data.AbsorbingTurbo.onFirstPlacePlusWeight;
        }

        if (botConditions.HasTargetingShock(ownerCar, out var _))
        {
            dynamicWeight += data.AbsorbingTurbo.hasTargetingShockPlusWeight;
        }

        var carWithFirstPlace = botConditions.GetCarWithPlace(1);
        var carWithSecondPlace = botConditions.GetCarWithPlace(2);
        if (carWithSecondPlace == ownerCar && carWithFirstPlace != null && carWithFirstPlace.hasGhost)
        {
            dynamicWeight += data.AbsorbingTurbo.firstEnemyUnderGhostWeHaveSecondPlacePlusWeight;
        }

        // Bonuses stack across conditions: for example, 10 for first place plus 4 for a beacon
        // mark gives 14 when both hold.
        if(ownerCar.isBeaconMark) dynamicWeight += data.AbsorbingTurbo.meUnderBeaconPlusWeight;
        
        return dynamicWeight;
    }
}
