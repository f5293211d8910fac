/// <summary>
/// Checks whether a car may play a card and, if so, spends the play. TryUseCard runs CanUseCard,
/// resets the card's cooldown to its maximum, records the card's energy cost as the car's
/// consumption and flags the car. It then creates an ability preparation entity carrying the card
/// type, emitter, level and handler, timed by the delay in the card data.
/// </summary>
public class CardService : Service
{
    public CardService(Contexts contexts) : base(contexts)
    {
    }

    public bool TryUseCard(CardEntity card)
    {
        if(!CanUseCard(card))
            return false;

        var cardData = Data.Cards.GetCardData(card.card.type);
        var car = card.handler.value;
        var cardEnergy = card.energy.value;
        var currentCarEnergy = car.carEnergy.amount;

        card.ReplaceCardCooldown(card.cardCooldownMax.value);
        car.ReplaceEnergyConsumption(cardEnergy);
        car.isReplaced = true;

        var preparationAbility = contexts.ability.CreateEntity();
        preparationAbility.AddAbilityPreparation(card.card.type);
        preparationAbility.AddEmitter(cardData.emitterType);
        preparationAbility.AddLevel(card.level.value);
        preparationAbility.AddHandler(car);
        preparationAbility.AddTimeRemaining(cardData.General.delay);

        return true;
    }

    public bool CanUseCard(CardEntity card)
    {
        if(!card.hasHandler || !card.hasEnergy || !card.handler.value.hasCarEnergy)
            return false;

        CarEntity car = card.handler.value;
        if(!car.hasCarEnergy || car.carEnergy.amount < card.energy.value)
            return false;

        if(car.isFrozenAbilitiesByRocket)
            return false;

        if(card.hasCardCooldown)
            return false;

        // With no game-state entity the state check is skipped; otherwise only the Game state
        // allows a card to be used.
        GameEntity gameEntity = contexts.game.gameStateEntity;
        if(gameEntity != null && gameEntity.gameState.state != GameState.Game)
            return false;

        GameEntity tutorialEntity = contexts.game.tutorialEntity;
        // During an active tutorial step, the player car may use only the card that the UseCard
        // step names; other cars are unaffected.
        if(car.isPlayer && tutorialEntity != null && tutorialEntity.tutorial.type != TutorialStepType.None)
        {
            if(tutorialEntity.tutorial.type != TutorialStepType.UseCard || card.card.type != tutorialEntity.tutorialInfo.value.cardType)
                return false;
        }

        return true;
    }
}
