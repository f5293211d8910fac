/*
 * Handles the free and video offers of an ability card in the shop. The free path checks the offer
 * type and bought flag, saves the card as bought, and grants it at once. The video path raises an
 * ads request flag on the shop entity and listens for the ads result only while that request is
 * open. A watched video grants the card and starts the cool-down timer. OnShopCardData switches
 * which button and notification icon are shown.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public class ShopAbilityCardButtonBehaviour : MonoBehaviour, IEventListener, IShopCardDataListener, IShopAdsResultListener
{
    [SerializeField] private GameObject freeButton;
    [SerializeField] private GameObject adsButton;
    [SerializeField] private GameObject iconNotification;

    private ShopEntity shopEntity;

	public void CreateListeners(IEntity entity)
	{
        shopEntity = (ShopEntity)entity;
        shopEntity.AddShopCardDataListener(this);
	}

	public void DestroyListeners()
	{
        shopEntity.RemoveShopCardDataListener(this);
	}

    // The free card is taken once; the video card, on a watched video, again after its time.
    public void GetFreeCard()
    {
        SavedShopCard data = shopEntity.shopCardData.value;
        // Returns unless the offer is free and not yet taken, so repeated taps grant nothing.
        if (data.shopCardType != ShopCardType.Free || data.isBought)
            return;

        shopEntity.isFreeItemGet = true;
        var cards = Data.ShopData.cards.SavedCards;
        var index = cards.FindIndex(s => s.id == data.id);
        data.isBought = true;
        cards[index] = data;
        Data.ShopData.cards.SavedCards = cards;
        GrantCard(data, RewardService.RewardType.Free);
    }

    public void GetCardForVideo()
    {
        // Blocks new requests while a cool-down runs or an ad request is still open, so the result
        // listener is never added twice.
        if (shopEntity.hasTimeRemaining || shopEntity.isAdsRequested)
            return;

        shopEntity.AddShopAdsResultListener(this);
        shopEntity.isAdsRequested = true;
    }

    public void OnAdsResult(ShopEntity entity, AdsResultComponent.Type value)
    {
        // The result and the listener are removed before the check, so a skipped ad leaves the
        // button ready for another request.
        entity.RemoveAdsResult();
        entity.RemoveShopAdsResultListener(this);
        if (value != AdsResultComponent.Type.Watched)
            return;

        entity.isFreeItemGet = true;
        // The cool-down length comes from shop data. While this component exists, GetCardForVideo
        // returns early.
        entity.AddTimeRemaining(Data.ShopData.freeItemSeconds);
        GrantCard(entity.shopCardData.value, RewardService.RewardType.Advertisement);
    }

    private void GrantCard(SavedShopCard data, RewardService.RewardType rewardType)
    {
        var results = new List<BaseRewardCardResult>();
        results.Add(new AbilityRewardCardResult { abilityType = data.type, quantity = data.quantity });
        Services.sharedInstance.RewardService.AddRewardsToPlayer(results, true, new RewardService.RewardInfo(rewardType, ChestType.Advertisement));
    }

    public void OnShopCardData(ShopEntity entity, SavedShopCard value)
    {
        if (value.shopCardType == ShopCardType.Free)
        {
            freeButton.SetActive(true);
            adsButton.SetActive(false);
            iconNotification.SetActive(true);
        }
        else
        {
            freeButton.SetActive(false);
            adsButton.SetActive(true);
            iconNotification.SetActive(false);
        }
    }
}
