/*
 * Sorts hangar card views between two layout roots as card events arrive. CreateListeners creates
 * a new card entity that holds only the any-card listener, and DestroyListeners destroys that
 * entity to unsubscribe.
 */
using System;
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class HangarCardDeckBehaviour : MonoBehaviour, IEventListener, ICardAnyCardListener
{
    [SerializeField] private LayoutGroup shellCardsRoot;
    [SerializeField] private LayoutGroup cardsRoot;

    private UiEntity screenEntity;

    private CardEntity cardListener;

    public void CreateListeners(IEntity entity)
    {
        screenEntity = (UiEntity) entity;
        cardListener = Contexts.sharedInstance.card.CreateEntity();
        cardListener.AddCardAnyCardListener(this);
    }

    public void DestroyListeners()
    {
        cardListener.Destroy();
    }

    public void OnAnyCard(CardEntity card, CardType type)
    {
        // Cards without a view or a handler have nothing to place.
        if (!card.hasView || !card.hasHandler)
        {
            return;
        }

        var shellCardTypes = card.handler.value.car.slot.shell.abilities;

        // A type listed among the abilities of the shell in the handler car's slot goes under
        // shellCardsRoot; any other type goes under cardsRoot.
        card.ReplaceParent(!shellCardTypes.Contains(type) ? cardsRoot.transform : shellCardsRoot.transform, false);
    }
}
