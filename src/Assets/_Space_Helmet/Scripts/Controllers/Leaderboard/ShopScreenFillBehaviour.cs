/*
 * Gathers shop cell views into this screen's grid. Setup subscribes the screen UI entity to
 * shop-type changes and a new helper shop entity to bank-cell events. Each bank cell whose handler
 * is this screen is parented under cellsRoot and tracked. A shop-type change hides all tracked
 * cells, marks them destroyed and clears the list, so the new type fills the grid from empty.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public sealed class ShopScreenFillBehaviour : MonoBehaviour, IEventListener, IAnyShopTypeListener, IAnyBankCellListener
{
    [SerializeField]
    private RectTransform cellsRoot;
    [SerializeField]
    private Vector2 regularCellSize;
    [SerializeField]
    private Vector2 increasedCellSize;
    private UiEntity uiEntity;
    private ShopEntity shopListener;
    private List<ShopEntity> currentShopEntities;

    public void CreateListeners(IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        uiEntity.AddAnyShopTypeListener(this);
        // This helper entity carries the bank-cell listener; DestroyListeners destroys it.
        shopListener = Contexts.sharedInstance.shop.CreateEntity();
        shopListener.AddAnyBankCellListener(this);
        currentShopEntities = new List<ShopEntity>();
    }

    public void DestroyListeners()
    {
        uiEntity.RemoveAnyShopTypeListener(this);
        shopListener.RemoveAnyBankCellListener(this);
        shopListener.Destroy();
    }

    public void OnAnyShopType(UiEntity entity, ShopType value)
    {
        if (entity != uiEntity)
        {
            return;
        }
        
        for (int i = 0, count = currentShopEntities.Count; i < count; i++)
        {
            currentShopEntities[i].view.value.SetActive(false);
            currentShopEntities[i].isDestroyed = true;
        }
        
        currentShopEntities.Clear();
    }

    public void OnAnyBankCell(ShopEntity entity)
    {
        if (!entity.hasView || entity.uiHandler.handler != uiEntity)
        {
            return;
        }
        
        if (entity.hasShopCarData)
        {
            // The grid uses one size for all its cells, so the last cell added decides it: a car
            // cell switches the whole grid to the larger size.
            cellsRoot.GetComponent<GridLayoutGroup>().cellSize = increasedCellSize;
        }
        else
        {
            cellsRoot.GetComponent<GridLayoutGroup>().cellSize = regularCellSize;
        }  
        
        // With worldPositionStays false, the cell keeps its local values and the grid lays it out.
        entity.view.value.SetParent(cellsRoot, false);
        currentShopEntities.Add(entity);
    }
}
