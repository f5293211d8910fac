/*
 * Scores self-destruction for a bot car from three conditions: a Defense-class car, surviving its
 * own blast, and an enemy within closeEnemyMaxDistance. Any one of them makes the behaviour
 * relevant, and each adds its weight.
 */
using Entitas;

public sealed class SelfDestructionBotBehaviour : BotBaseBehaviour
{
    public SelfDestructionBotBehaviour(CarEntity ownerCar, BotBehaviourData data, BotConditions botConditions)
        : base(ownerCar, data, botConditions)
    {
    }

    public override bool IsRelevant()
    {
        return IsDefenseClass()
               || !WillDie()
               || botConditions.IsEnemyCloseEnough(ownerCar, data.SelfDestruction.closeEnemyMaxDistance);
    }

    public override int GetDynamicWeight()
    {
        var result = 0;

        if (IsDefenseClass())
        {
            result += data.SelfDestruction.isTankPlusWeight;
        }

        if (!WillDie())
        {
            result += data.SelfDestruction.willNotDiePlusWeight;
        }

        if (botConditions.IsEnemyCloseEnough(ownerCar, data.SelfDestruction.closeEnemyMaxDistance))
        {
            result += data.SelfDestruction.closeEnemyPlusWeight;
        }

        return result;
    }

    private bool IsDefenseClass()
    {
        return ownerCar.car.data.classType == CarClassType.Defense;
    }

    /// <summary>
    /// Compares current health with the damage of the owner's SelfDestruction card at its current
    /// level. Health at or below that damage counts as dying, so 40 health against 40 damage
    /// returns true.
    /// </summary>
    private bool WillDie()
    {
        // The result of GetCard is dereferenced with no null check, so the car must hold a
        // SelfDestruction card.
        var cardLevel = botConditions.GetCard(ownerCar, CardType.SelfDestruction).level.value;
        var cardInfo =
            ((SelfDestructionAbilityData)Data.Cards.GetCardAbilityData(CardType.SelfDestruction)).GetInfo(cardLevel);

        return ownerCar.carHealth.amount <= cardInfo.damage;
    }
}
