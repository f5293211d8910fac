/// <summary>
/// Scores the boom jump card for a bot car. IsRelevant returns true at the first condition that
/// holds, and GetDynamicWeight adds a data.BoomJump bonus per condition. Most conditions are
/// absences of danger; the others are not leading the race and a drone targeting the car. WillDie
/// compares current health with the damage the jump deals to its own car at the owner's card level.
/// </summary>
public class BoomJumpBotBehaviour : BotBaseBehaviour
{
    public BoomJumpBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions) : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        if (!WillDie()) return true;
        if (!botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.BoomJump.frontMineOrSpikesMaxDistance)) return true;
        if (!botConditions.IsOnTheFirstPlace(ownerCar)) return true;
        if (botConditions.HasTargetingDrone(ownerCar, out var _)) return true;
        if (!botConditions.IsSelfDestructionCloseEnough(ownerCar, data.BoomJump.selfDestructionMaxDistance)) return true;
        if (!botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.BoomJump.backFlamethrowerMaxDistance, out float _)) return true;

        return false;
    }

    public override int GetDynamicWeight()
    {
        var dynamicWeight = 0;

        if (!WillDie())
        {
            dynamicWeight += data.BoomJump.willNotDiePlusWeight;
        }

        if (!botConditions.AreFrontMinesAndSpikesCloseEnough(ownerCar, data.BoomJump.frontMineOrSpikesMaxDistance))
        {
            dynamicWeight += data.BoomJump.noFrontMineOrSpikesPlusWeight;
        }

        if (!botConditions.IsOnTheFirstPlace(ownerCar))
        {
            dynamicWeight += data.BoomJump.notOnTheFirstPlacePlusWeight;
        }

        if (botConditions.HasTargetingDrone(ownerCar, out var _))
        {
            dynamicWeight += data.BoomJump.targetingDronePlusWeight;
        }

        if (!botConditions.IsSelfDestructionCloseEnough(ownerCar, data.BoomJump.selfDestructionMaxDistance))
        {
            dynamicWeight += data.BoomJump.noSelfDestructionInRadiusPlusWeight;
        }

        if (!botConditions.IsBackFlamethrowerCloseEnough(ownerCar, data.BoomJump.backFlamethrowerMaxDistance, out float _))
        {
            dynamicWeight += data.BoomJump.noBackFlamethrowerPlusWeight;
        }

        return dynamicWeight;
    }

    /// <summary>
    /// Self-damage is selfDamageRatio times max health. For example, a ratio of 0.2 and max health
    /// of 500 give 100, so health of 100 or less means the jump would kill the car.
    /// </summary>
    bool WillDie()
    {
        // The owner must hold a BoomJump card, since the result of GetCard is read directly for
        // its level.
        var cardLevel = botConditions.GetCard(ownerCar, CardType.BoomJump).level.value;
        var info = ((BoomJumpAbilityData)Data.Cards.GetCardAbilityData(CardType.BoomJump)).GetInfo(cardLevel);

        var selfDamage = info.selfDamageRatio * ownerCar.carHealth.max;
        return ownerCar.carHealth.amount <= selfDamage;
    }
}
