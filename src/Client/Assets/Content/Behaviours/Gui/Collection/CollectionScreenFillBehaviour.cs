/*
 * Parents collection UI views under the screen: each node reported by the "any collection node"
 * event goes under contentRoot, and each UI entity reported as getting a UI handler goes under
 * tabsRoot. Both listeners sit on the screen's own UI entity and are removed in DestroyListeners.
 */
using Entitas;
using UnityEngine;

public sealed class CollectionScreenFillBehaviour : MonoBehaviour, IEventListener,
    IAnyCollectionNodeListener,
    IUiAnyUiHandlerListener
{
    [SerializeField]
    private RectTransform tabsRoot;
    [SerializeField]
    private RectTransform contentRoot;

    private UiEntity uiEntity;
    

    public void CreateListeners(IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        uiEntity.AddAnyCollectionNodeListener(this);
        uiEntity.AddUiAnyUiHandlerListener(this);
    }

    public void DestroyListeners()
    {
        uiEntity.RemoveAnyCollectionNodeListener(this, true);
        uiEntity.RemoveUiAnyUiHandlerListener(this, true);
    }


    public void OnAnyCollectionNode(UiEntity entity, CollectionNodeType type)
    {
        // No filter is applied, so every collection node reported while this screen listens is
        // moved here.
        entity.view.value.SetParent(contentRoot, false);
    }

    public void OnAnyUiHandler(UiEntity entity, UiEntity handler)
    {
        entity.view.value.SetParent(tabsRoot, false);
    }
}
