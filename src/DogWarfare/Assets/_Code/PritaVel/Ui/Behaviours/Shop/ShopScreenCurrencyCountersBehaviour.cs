/*
 * Lets the shop screen's coin and gem counters switch the open shop tab by replacing the shop type
 * on the bound ui entity. It subscribes to no events, so DestroyListeners has nothing to remove.
 */
using Entitas;
using UnityEngine;

public sealed class ShopScreenCurrencyCountersBehaviour : MonoBehaviour, IEventListener
{
    private UiEntity uiEntity;


    #region Listener

    public void CreateListeners(IEntity entity)
    {
        uiEntity = entity as UiEntity;
    }

    public void DestroyListeners()
    {
    }

    #endregion


    public void OpenCoinsTab()
    {
        // Replaces only on a change, so tapping the counter for the tab already open triggers no
        // replace.
        if (uiEntity.shopType.value != ShopType.Coin)
        {
            uiEntity.ReplaceShopType(ShopType.Coin);
        }
    }

    public void OpenGemsTab()
    {
        if (uiEntity.shopType.value != ShopType.Gem)
        {
            uiEntity.ReplaceShopType(ShopType.Gem);
        }
    }
}
