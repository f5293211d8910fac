/*
 * Each frame, fires the card ability requested by every scenario activator and then finishes that
 * activator. For each activator, it searches the cards that have a handler for the first one whose
 * handler is the activator's target and whose type matches the requested ability type.
 */
using Entitas;

public sealed class AbilityActivatorSystem : IExecuteSystem
{
    private readonly IGroup<ScenarioEntity> activators;
    private readonly IGroup<CardEntity> cardsWithHandler;

    private readonly CardService cardService;

    public AbilityActivatorSystem(Contexts contexts, Services services)
    {
        activators = contexts.scenario.GetGroup(ScenarioMatcher.AllOf(ScenarioMatcher.AbilityActivator, ScenarioMatcher.Target));
        cardsWithHandler = contexts.card.GetGroup(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.Handler));

        cardService = services.CardService;
    }
    
    public void Execute()
    {
        foreach (var activator in activators)
        {
            CardEntity card = null;

            foreach (var potentialCard in cardsWithHandler)
            {
                if (potentialCard.handler.value != activator.target.value || potentialCard.card.type != activator.abilityActivator.abilityType)
                {
                    continue;
                }

                card = potentialCard;
                break;
            }
            
            // When no card matches, card stays null and is passed as it is.
            cardService.TryUseCard(card);
            
            activator.isFinished = true;
        }
    }
}
