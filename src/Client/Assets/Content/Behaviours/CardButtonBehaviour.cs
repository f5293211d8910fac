/*
 * Drives the scale feedback of a card button. UseCard tries to spend the card through the shared
 * CardService and plays either a use bounce or a refusal bounce. Listeners for car energy,
 * cooldown end, tutorial and game state changes recheck whether the card is usable.
 * CreateListeners must run before UseCard or any callback, because it stores the card entity,
 * creates the helper entities that carry the "any" listeners, and builds the BounceTweenScale.
 * DestroyListeners destroys those helper entities and detaches the cooldown listener.
 */
using Entitas;
using UnityEngine;

public class CardButtonBehaviour : MonoBehaviour, IEventListener, ICarAnyCarEnergyListener, ICardCooldownRemovedListener, IAnyTutorialListener, IAnyGameStateListener
{
    [Header("Scales")]
    [SerializeField]
    private ScaleFeedbackData backScaleData;
    [SerializeField]
    private ScaleFeedbackData abilityActive;
    [SerializeField]
    private ScaleFeedbackData abilityUse;
    [SerializeField]
    private ScaleFeedbackData dontUse;
    [SerializeField]
    Transform scaleTransform;

    private CardService cardService;
    private CardEntity cardEntity;
    private CarEntity carListener;
    private GameEntity gameListener;
    private CardData data;
    
    /// <summary>
    /// Latest result of CardService.CanUseCard as seen by the listeners; UseCard reads it as a gate
    /// before it asks the service to spend the card.
    /// </summary>
    private bool isCanUseAbility;
    /// <summary>
    /// Usability from the previous check. It starts false, so the first check that finds the card
    /// usable plays the activation bounce.
    /// </summary>
    private bool isCanUseAbilityTemp;

    BounceTweenScale bounceTweenScale;
    
    
    
    private void Awake()
    {
        cardService = Services.sharedInstance.CardService;
    }

    public void UseCard()
    {
        // Short-circuit: TryUseCard is not called at all while the cached flag is false, so a
        // refused press never reaches the service.
        bool success = isCanUseAbility && cardService.TryUseCard(cardEntity);

        if (success)   
        {
            bounceTweenScale.RunBounceScale(scaleTransform, abilityUse, backScaleData, true);
            if (Contexts.sharedInstance.game.hasTutorial)
            {
                var tEntity = Contexts.sharedInstance.game.tutorialEntity;
                // After a successful use during a real tutorial step (any type but None), the
                // tutorial entity moves to the next step and its info is refreshed with it.
                if( tEntity.tutorial.type != TutorialStepType.None)
                {
                    tEntity.ReplaceTutorial(Data.Tutorial.NextTutorial);
                    tEntity.ReplaceTutorialInfo(Data.Tutorial.CurrentTutorialInfo);
                }
            }
        }
            
        else
            bounceTweenScale.RunBounceScale(scaleTransform, dontUse, backScaleData, true);
    }

    public void CreateListeners(IEntity entity)
    {
        cardEntity = (CardEntity) entity;
        cardEntity.AddCardCooldownRemovedListener(this);
        
        // A fresh car entity exists only to hold the "any car energy" listener; DestroyListeners
        // destroys it again.
        carListener = Contexts.sharedInstance.car.CreateEntity();
        carListener.AddCarAnyCarEnergyListener(this);
        
        // One helper game entity carries both the tutorial and the game state listeners, so a
        // single Destroy removes both.
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyTutorialListener(this);
        gameListener.AddAnyGameStateListener(this);

        data = Data.Cards.GetCardData(cardEntity.card.type);
        bounceTweenScale = new BounceTweenScale();
    }

    public void DestroyListeners()
    {
        carListener.Destroy();
        gameListener.Destroy();
        cardEntity.RemoveCardCooldownRemovedListener(this);
    }
    
    
    public void OnAnyCarEnergy(CarEntity car, float amount)
    {
        isCanUseAbility = cardService.CanUseCard(cardEntity);

        // The bounce plays only on a change, and only when the change is to usable; a change to
        // unusable just updates the remembered value.
        if (isCanUseAbility != isCanUseAbilityTemp)
        {   
            if (isCanUseAbility) 
                bounceTweenScale.RunBounceScale(scaleTransform, abilityActive, backScaleData, true);
            isCanUseAbilityTemp = isCanUseAbility;
        }
    }

    public void OnCardCooldownRemoved(CardEntity entity)
    {
       // Unlike the other callbacks, this one plays the activation bounce whenever the card is
       // usable once a cooldown ends, even if the remembered flag was already true.
       isCanUseAbility = cardService.CanUseCard(cardEntity);
       if (isCanUseAbility) 
           bounceTweenScale.RunBounceScale(scaleTransform, abilityActive, backScaleData, true);
       isCanUseAbilityTemp = isCanUseAbility;
    }

    public void OnAnyTutorial(GameEntity entity, TutorialStepType type)
    {
        isCanUseAbility = cardService.CanUseCard(cardEntity);

        if (isCanUseAbility != isCanUseAbilityTemp)
        {
            if (isCanUseAbility) 
                bounceTweenScale.RunBounceScale(scaleTransform, abilityActive, backScaleData, true);

            isCanUseAbilityTemp = isCanUseAbility;
        }
    }

    public void OnAnyGameState(GameEntity entity, GameState state)
    {
        isCanUseAbility = cardService.CanUseCard(cardEntity);
        if (isCanUseAbility != isCanUseAbilityTemp)
        {
            if (isCanUseAbility) 
                bounceTweenScale.RunBounceScale(scaleTransform, abilityActive, backScaleData, true);

            isCanUseAbilityTemp = isCanUseAbility;
        }
    }
}
