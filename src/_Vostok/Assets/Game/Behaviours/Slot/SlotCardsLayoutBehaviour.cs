/*
 * Parents a card's view under root when the card's slot handler becomes this slot. A listener-only
 * card entity carries the subscription, and destroying it ends it.
 */
using Entitas;
using UnityEngine;

public class SlotCardsLayoutBehaviour : MonoBehaviour, IEventListener, ICardAnySlotHandlerListener
{
    
#pragma warning disable 649
    [SerializeField] private Transform root;
#pragma warning restore 649

    private SlotEntity slotEntity;
    private CardEntity cardListener;

    public void CreateListeners(IEntity entity)
    {
        slotEntity = (SlotEntity)entity;
        cardListener = Contexts.sharedInstance.card.CreateEntity();
        cardListener.AddCardAnySlotHandlerListener(this);
    }

    public void DestroyListeners()
    {
        cardListener.Destroy();
    }

    public void OnAnySlotHandler(CardEntity entity, SlotEntity handler)
    {
        // Cards of other slots, and cards without a view, stay where they are.
        if (!entity.hasView || !slotEntity.Equals(handler)) return;

        entity.view.value.SetParent(root, false);
    }
}
