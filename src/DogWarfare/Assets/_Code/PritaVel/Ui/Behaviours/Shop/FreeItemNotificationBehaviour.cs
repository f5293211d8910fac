/*
 * Shows a "new" alert on a free shop item while it has no time remaining, and hides the alert
 * while a timer is running. CreateListeners applies the current state immediately, so the alert is
 * correct before any event fires.
 */
using Entitas;
using UnityEngine;

public class FreeItemNotificationBehaviour : MonoBehaviour, IEventListener, IShopTimeRemainingListener,
                                             IShopTimeRemainingRemovedListener
{
    [SerializeField] private GameObject newAlert;

    private ShopEntity freeShopItem;


    #region Listener

    public void CreateListeners(IEntity entity)
    {
        freeShopItem = entity as ShopEntity;

        freeShopItem.AddShopTimeRemainingListener(this);
        freeShopItem.AddShopTimeRemainingRemovedListener(this);

        // Listeners fire only on later changes, so this check syncs the alert with the component's
        // present state.
        if (freeShopItem.hasTimeRemaining)
        {
            OnTimeRemaining(freeShopItem, freeShopItem.timeRemaining.value);
        }
        else
        {
            OnTimeRemainingRemoved(freeShopItem);
        }
    }

    public void DestroyListeners()
    {
        freeShopItem.RemoveShopTimeRemainingListener(this);
        freeShopItem.RemoveShopTimeRemainingRemovedListener(this);
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// The remaining value is not used; any timer update simply hides the alert.
    /// </summary>
    public void OnTimeRemaining(ShopEntity entity, float value)
    {
        newAlert.SetActive(false);
    }

    public void OnTimeRemainingRemoved(ShopEntity entity)
    {
        newAlert.SetActive(true);
    }

    #endregion
}
