/*
 * Collects into a node's grid the card and car views whose UI handler is this node, and shows or
 * hides the node with its UI entity's active flag. CreateListeners hides the object first. It then
 * subscribes to the node's active flag and creates helper card and car entities that receive "any
 * card" and "any car type" events. DestroyListeners removes those listeners and destroys the
 * helper entities.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public sealed class CollectionNodeFillBehaviour : MonoBehaviour, IEventListener,
    ICardAnyCardListener,
    IAnyCarTypeListener,
    IUiActiveListener,
    IUiActiveRemovedListener
{
    [SerializeField]
    private RectTransform gridRoot;
    [SerializeField]
    private ScrollRect scroll;

    private UiEntity uiEntity;
    private CardEntity cardListener;
    private CarEntity carListener;

    public void CreateListeners(IEntity entity)
    {
        // Hidden until the node's entity becomes active, so an inactive node never flashes on
        // screen.
        gameObject.SetActive(false);
        
        uiEntity = (UiEntity) entity;
        uiEntity.AddUiActiveListener(this);
        uiEntity.AddUiActiveRemovedListener(this);

        cardListener = Contexts.sharedInstance.card.CreateEntity();
        cardListener.AddCardAnyCardListener(this);
        
        carListener = Contexts.sharedInstance.car.CreateEntity();
        carListener.AddAnyCarTypeListener(this);
    }

    public void DestroyListeners()
    {
        uiEntity.RemoveUiActiveListener(this, true);
        uiEntity.RemoveUiActiveRemovedListener(this, true);
        
        cardListener.RemoveCardAnyCardListener(this, true);
        carListener.RemoveAnyCarTypeListener(this, true);
        
        cardListener.Destroy();
        carListener.Destroy();
    }


    public void OnAnyCard(CardEntity entity, CardType type)
    {
        // These events fire for every card, so only cards whose UI handler is this node are
        // reparented.
        if(entity.uiHandler.handler != uiEntity)
            return;
        
        // Passing false keeps local layout values instead of world position, so the grid lays the
        // view out itself.
        entity.view.value.SetParent(gridRoot, false);
    }

    public void OnAnyCarType(CarEntity entity, CarType value)
    {
        if(entity.uiHandler.handler != uiEntity)
            return;
        
        entity.view.value.SetParent(gridRoot, false);
    }


    public void OnActive(UiEntity entity)
    {
        gameObject.SetActive(true);
    }

    public void OnActiveRemoved(UiEntity entity)
    {
        gameObject.SetActive(false);
        
        // 1 is the top for a vertical normalized position, so a reopened node starts scrolled to
        // the top.
        scroll.verticalNormalizedPosition = 1;
    }
}
