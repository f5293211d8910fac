using System.Collections.Generic;
using Entitas;
using UnityEngine;

// A tap on a free shop item (free coins, gems or chest): a ready one (no time remaining) is taken, isFreeItemGet with
// its next open time (kept by FreeItemsPersistSystem), and granted.
public sealed class FreeItemShopCellGetBehaviour : MonoBehaviour, IEventListener
{
    private ShopEntity shopEntity;


    public void GetFreeItem()
    {
        if (shopEntity.hasTimeRemaining)
            return;

        shopEntity.isFreeItemGet = true;
        shopEntity.AddTimeRemaining(Data.ShopData.freeItemSeconds);

        BaseShopItemData data = shopEntity.shopItemData.value;
        if (data is ShopFreeChestData chestData)
        {
            Services.sharedInstance.RewardService.AddRewardsFromChest(chestData.chestGiverId, ChestPlacementType.Shop);
        }
        else if (data is ShopFreeCurrencyData currencyData)
        {
            var rewards = new List<BaseRewardCardResult>
            {
                new MoneyRewardCardResult { currencyType = currencyData.currencyType, quantity = currencyData.currencyAmount }
            };
            Services.sharedInstance.RewardService.AddRewardsToPlayer(rewards, true,
                new RewardService.RewardInfo(RewardService.RewardType.Free, ChestType.Advertisement));
        }
    }


    #region Listener

    public void CreateListeners(IEntity entity)
    {
        shopEntity = entity as ShopEntity;
    }

    public void DestroyListeners()
    {
    }

    #endregion
}
