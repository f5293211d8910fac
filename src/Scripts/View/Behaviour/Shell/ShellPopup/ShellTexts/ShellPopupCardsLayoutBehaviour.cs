/*
 * Moves the views of cards whose UI handler is this popup's entity under root, using a dedicated
 * listener entity that hears every card's UI handler change; unlike ShellDustPopupLayoutBehaviour,
 * it leaves the cards alive when listeners are removed.
 */
using Entitas;
using UnityEngine;

public class ShellPopupCardsLayoutBehaviour : MonoBehaviour, IEventListener, ICardAnyUiHandlerListener
{
    [SerializeField]
    private Transform root;
    
    private UiEntity uiEntity;

    private CardEntity cardListener;

    public void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;

        cardListener = Contexts.sharedInstance.card.CreateEntity();
        cardListener.AddCardAnyUiHandlerListener(this);
    }

    public void DestroyListeners()
    {
        cardListener.Destroy();
    }
    
    public void OnAnyUiHandler(CardEntity entity, UiEntity handler)
    {
        if (!entity.hasView || !uiEntity.Equals(handler))
        {
            return;
        }

        entity.view.value.SetParent(root, false);
    }
}
