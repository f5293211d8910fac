/*
 * Fills a collection tab's labels when its UI entity gets a handler node. The title depends on the
 * node type, and the count label shows the node's quantity as value over maximum, e.g. 7/20.
 */
using Entitas;
using TMPro;
using UnityEngine;

public sealed class CollectionTabTitleBehaviour : MonoBehaviour, IEventListener, IUiUiHandlerListener
{
    [SerializeField]
    private TextMeshProUGUI titleLabel;
    [SerializeField]
    private TextMeshProUGUI itemsCountLabel;
    
    private UiEntity uiEntity;


    public void CreateListeners(IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        uiEntity.AddUiUiHandlerListener(this);
    }

    public void DestroyListeners()
    {
        uiEntity.RemoveUiUiHandlerListener(this, true);
    }


    public void OnUiHandler(UiEntity entity, UiEntity handler)
    {
        // Node types other than Card and Shell leave the title as it was.
        switch(handler.collectionNode.type)
        {
            case CollectionNodeType.Card:
                titleLabel.text = "卡片";
                break;
            case CollectionNodeType.Shell:
                titleLabel.text = "车辆";
                break;
        }
        
        itemsCountLabel.text = $"{handler.quantity.value.ToString()}/{handler.quantity.maxValue.ToString()}";
    }
}
