/*
 * Credits purchased currency when a purchase result arrives for the bound shop entity. On Success
 * it reads the cell's currency data, adds its amount to the coin or gem entity, and then plays the
 * buy vibration and sound.
 */
using Entitas;
using UnityEngine;

public sealed class CurrencyPurchaseResultBehaviour : MonoBehaviour, IEventListener, IPurchaseResultListener
{
    private ShopEntity shopEntity;

    #region Listener

    public void CreateListeners(IEntity entity)
    {
        shopEntity = entity as ShopEntity;

        shopEntity.AddPurchaseResultListener(this);
    }


    public void DestroyListeners()
    {
        shopEntity.RemovePurchaseResultListener(this);
    }

    #endregion


    #region Event Handlers

    public void OnPurchaseResult(ShopEntity entity, PurchaseResultComponent.Type value)
    {
        // Any result other than Success leaves balances unchanged and plays no feedback.
        if (value != PurchaseResultComponent.Type.Success)
            return;

        // The item data is read from the bound entity, not from the event's entity argument.
        ShopCurrencyData data = shopEntity.shopItemData.value as ShopCurrencyData;
        // Currency types other than Coin and Gem credit nothing but still trigger the vibration
        // and sound below.
        switch (data.currencyType)
        {
            case CurrencyType.Coin:
                MetaEntity coins = Contexts.sharedInstance.meta.coinsEntity;
                coins.ReplaceInteger(coins.integer.value + data.currencyAmount);
                break;
            case CurrencyType.Gem:
                MetaEntity gems = Contexts.sharedInstance.meta.gemsEntity;
                gems.ReplaceInteger(gems.integer.value + data.currencyAmount);
                break;
        }

        Services.sharedInstance.VibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
        Services.sharedInstance.SoundService.PlaySound("ui_shop_button_buy");
    }

    #endregion
}
