/*
 * Mirrors a card's isNew flag onto an alert object and lets the UI clear it. CreateListeners
 * subscribes to the flag being set and removed, then applies the current flag once so the alert is
 * right before any event arrives.
 */
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

public class CardNewNotificationBehaviour : MonoBehaviour, IEventListener, ICardNewListener, ICardNewRemovedListener
{
    [SerializeField]
    private GameObject newAlert;

    protected CardEntity cardEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        cardEntity = (CardEntity)entity;
        cardEntity.AddCardNewListener(this);
        cardEntity.AddCardNewRemovedListener(this);

        if (cardEntity.isNew)
        {
            OnNew(cardEntity);
        }
        else
        {
            OnNewRemoved(cardEntity);
        }
    }

    public void DestroyListeners()
    {
        cardEntity.RemoveCardNewListener(this);
        cardEntity.RemoveCardNewRemovedListener(this);
    }

    public void OnNew(CardEntity entity)
    {
        newAlert.SetActive(true);
    }

    public void OnNewRemoved(CardEntity entity)
    {
        newAlert.SetActive(false);
    }

    public void RemoveNewNotification()
    {
        // The guard makes repeated calls do nothing once the card is cleared. Otherwise the flag
        // is cleared both in the card data and on the entity, and notification updates are
        // requested for the Cards and CardsAndCars categories.
        if (cardEntity.isNew)
        {
            Data.Cards.GetCardData(cardEntity.card.type).IsNew = false;
            cardEntity.isNew = false;
            Services.sharedInstance.GameService.CreateGameNotificationUpdate(GameNotificationType.Cards);
            Services.sharedInstance.GameService.CreateGameNotificationUpdate(GameNotificationType.CardsAndCars);
        }
    }
}
