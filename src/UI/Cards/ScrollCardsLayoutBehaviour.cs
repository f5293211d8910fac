/*
 * Moves a card's view under the scroll root. It listens through a separate card entity, which is
 * created in CreateListeners and destroyed in DestroyListeners.
 */
using Entitas;
using UnityEngine;

public class ScrollCardsLayoutBehaviour : MonoBehaviour, IEventListener, ICardAnyCardListener
{
    [SerializeField] private Transform root;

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
        // Only a card with a view and no slot, shell or UI handler is reparented. A card owned by
        // a handler keeps its parent.
        if (!card.hasView || card.hasSlotHandler || card.hasShellHandler || card.hasUiHandler)
        {
            return;
        }

        card.view.value.SetParent(root, false);
    }
}
