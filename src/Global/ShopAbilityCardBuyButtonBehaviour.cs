/*
 * Sells an ability card offer for gems or coins at pricePerCard times quantity. Each buy method
 * acts only for currency offers in its own currency. With enough balance it deducts the total and
 * rewards the player; otherwise it opens a mini bank for the shortfall and logs an analytics
 * event. After a purchase, the saved offer and the shop entity's data are marked bought. Every
 * shop card entity of the same ability type then gets a fresh level and quantity from card data.
 * CreateListeners builds that group, so it must run before any purchase.
 */
using Entitas;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class ShopAbilityCardBuyButtonBehaviour : MonoBehaviour, IEventListener, IShopCardDataListener
{
	private const string ShopAbilityCardEventPlacement = "shop_ability_card";

	[SerializeField] private TextMeshProUGUI[] prices;
	[SerializeField] private GameObject gemsRoot;
	[SerializeField] private GameObject coinsRoot;
	[SerializeField] private GameObject boughtRoot;

	private ShopEntity shopEntity;

	private IGroup<CardEntity> cards;

	public void BuyCardsWithGems()
	{
		var data = shopEntity.shopCardData.value;
		if (data.shopCardType == ShopCardType.Currency && data.currencyType == CurrencyType.Gem)
		{
			var gemsEntity = Contexts.sharedInstance.meta.gemsEntity;

			// For example, 3 cards at 20 each cost 60. With only 50 gems, the else branch asks the
			// mini bank for 10.
			var price = data.pricePerCard * data.quantity;
			if (price <= gemsEntity.integer.value)
			{
				gemsEntity.ReplaceInteger(gemsEntity.integer.value - price);
				gemsEntity.AddCurrencyAnalyticsSpend(price, ContentClassType.Card, data.type.ToString(), CurrencySpendType.Unlock);
				ApplyReward(data);
			}
			else
			{
				Services.sharedInstance.BankService.CreateMiniBank(CurrencyType.Gem, price - gemsEntity.integer.value);
				Services.sharedInstance.AnalyticsService.CreateFirebaseEvent("minibank_enter", new Dictionary<string, object>()
				{
					{ "placement", ShopAbilityCardEventPlacement },
					{ "currency_type", CurrencyType.Gem },
				});
			}
		}
	}

	public void BuyCardsWithCoins()
	{
		var data = shopEntity.shopCardData.value;
		if (data.shopCardType == ShopCardType.Currency && data.currencyType == CurrencyType.Coin)
		{
			var coinsEntity = Contexts.sharedInstance.meta.coinsEntity;

			var price = data.pricePerCard * data.quantity;
			if (price <= coinsEntity.integer.value)
			{
				coinsEntity.ReplaceInteger(coinsEntity.integer.value - price);
				coinsEntity.AddCurrencyAnalyticsSpend(price, ContentClassType.Card, data.type.ToString(), CurrencySpendType.Unlock);
				ApplyReward(data);
			}
			else
			{
				Services.sharedInstance.BankService.CreateMiniBank(CurrencyType.Coin, price - coinsEntity.integer.value);
				Services.sharedInstance.AnalyticsService.CreateFirebaseEvent("minibank_enter", new Dictionary<string, object>()
				{
					{ "placement", ShopAbilityCardEventPlacement },
					{ "currency_type", CurrencyType.Coin },
				});
			}
		}
	}

	private void ApplyReward(SavedShopCard data)
	{   
		var results = new List<BaseRewardCardResult>();
		results.Add(new AbilityRewardCardResult { abilityType = data.type, quantity = data.quantity });

		// The reward info carries the same total that was deducted from the balance.
		var info = new RewardService.RewardInfo(RewardService.RewardType.InGamePurchase, ChestType.Advertisement, data.currencyType, data.pricePerCard * data.quantity);
		Services.sharedInstance.RewardService.AddRewardsToPlayer(results, true, info);

		var cards = Data.ShopData.cards.SavedCards;
		var indexCur = cards.FindIndex(s => s.id == data.id);
		var card = cards[indexCur];
		card.isBought = true;
		cards[indexCur] = card;
		Data.ShopData.cards.SavedCards = cards;

        // Replacing the data fires OnShopCardData, which hides both price roots and shows the
        // bought root.
        data.isBought = true;
        shopEntity.ReplaceShopCardData(data);

		// The group holds only entities with both Card and ShopCardHandler. Those of the bought
		// type are refreshed to show their new level and quantity.
		CardEntity[] allCardsEntities = this.cards.GetEntities();
		CardEntity[] entities = System.Array.FindAll<CardEntity>(allCardsEntities, cardEntity => cardEntity.card.type == data.type);
		foreach (var entity in entities)
		{
			var cardData = Data.Cards.GetCardData(data.type);
			entity.ReplaceLevel(cardData.Level);
			entity.ReplaceQuantity(cardData.Quantity, cardData.LevelQuantity);
			entity.isReplaced = true;
		}
	}

	public void CreateListeners(IEntity entity)
	{
		shopEntity = (ShopEntity)entity;
		shopEntity.AddShopCardDataListener(this);

		// The group stays live, so GetEntities in ApplyReward also sees cards added after this
		// call.
		cards = Contexts.sharedInstance.card.GetGroup(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.ShopCardHandler));
	}

	public void DestroyListeners()
	{
		shopEntity.RemoveShopCardDataListener(this);
	}

	public void OnShopCardData(ShopEntity entity, SavedShopCard value)
	{
		gemsRoot.SetActive(!value.isBought && value.currencyType == CurrencyType.Gem);
		coinsRoot.SetActive(!value.isBought && value.currencyType == CurrencyType.Coin);
        boughtRoot.SetActive(value.isBought);

		// Every price label shows the total: 5 cards at 10 each read 50.
		foreach (var price in prices)
			price.text = (value.pricePerCard * value.quantity).ToString();
	}
}
