/*
 * Sells a shop car offer for gems or coins. Each buy method acts only when the offer's currency
 * matches. If the balance covers the price, it deducts the price from the meta currency entity.
 * Otherwise it opens a mini bank for the shortfall and logs an analytics event. A purchase grants
 * one shell through the reward service and marks the saved car as bought. It then writes new data
 * back to the shop entity, which refreshes the visible roots and prices through OnShopCarData.
 */
using Entitas;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class ShopAbilityCarBuyButtonBehaviour : MonoBehaviour, IEventListener, IShopCarDataListener
{
	private const string ShopCarEventPlacement = "shop_car";

	[SerializeField] private TextMeshProUGUI[] prices;
	[SerializeField] private GameObject gemsRoot;
	[SerializeField] private GameObject coinsRoot;
	[SerializeField] private GameObject boughtRoot;

	private ShopEntity shopEntity;

	public void BuyCardsWithGems()
	{
		var data = shopEntity.shopCarData.value;
		if (data.currencyType == CurrencyType.Gem)
		{
			var gemsEntity = Contexts.sharedInstance.meta.gemsEntity;

			var price = data.price;
			// An equal balance is enough: a price of 100 with 100 gems buys and leaves 0.
			if (price <= gemsEntity.integer.value)
			{
				gemsEntity.ReplaceInteger(gemsEntity.integer.value - price);
				gemsEntity.AddCurrencyAnalyticsSpend(price, ContentClassType.Car, data.shell.carType.ToString(), CurrencySpendType.Unlock);
				ApplyReward(data);
			}
			else
			{
				// Asks only for the missing amount: a price of 150 with 100 gems opens a mini bank
				// for 50.
				Services.sharedInstance.BankService.CreateMiniBank(CurrencyType.Gem, price - gemsEntity.integer.value);
				Services.sharedInstance.AnalyticsService.CreateFirebaseEvent("minibank_enter", new Dictionary<string, object>()
				{
					{ "placement", ShopCarEventPlacement },
					{ "currency_type", CurrencyType.Gem },
				});
			}
		}
	}

	public void BuyCardsWithCoins()
	{
		var data = shopEntity.shopCarData.value;
		if (data.currencyType == CurrencyType.Coin)
		{
			var coinsEntity = Contexts.sharedInstance.meta.coinsEntity;

			var price = data.price;
			if (price <= coinsEntity.integer.value)
			{
				coinsEntity.ReplaceInteger(coinsEntity.integer.value - price);
				coinsEntity.AddCurrencyAnalyticsSpend(price, ContentClassType.Car, data.shell.carType.ToString(), CurrencySpendType.Unlock);
				ApplyReward(data);
			}
			else
			{
				Services.sharedInstance.BankService.CreateMiniBank(CurrencyType.Coin, price - coinsEntity.integer.value);
				Services.sharedInstance.AnalyticsService.CreateFirebaseEvent("minibank_enter", new Dictionary<string, object>()
				{
					{ "placement", ShopCarEventPlacement },
					{ "currency_type", CurrencyType.Coin },
				});
			}
		}
	}

	private void ApplyReward(SavedShopCar data)
	{
		var results = new List<BaseRewardCardResult>();
		results.Add(new ShellRewardCardResult { shell = data.shell, quantity = 1 });

		var info = new RewardService.RewardInfo(RewardService.RewardType.InGamePurchase, ChestType.Advertisement, data.currencyType, data.price);
		Services.sharedInstance.RewardService.AddRewardsToPlayer(results, true, info);

		// The saved list is edited and assigned back to SavedCars so the stored shop data records
		// the purchase.
		var cars = Data.ShopData.cars.SavedCars;
		var indexCur = cars.FindIndex(s => s.id == data.id);
		var car = cars[indexCur];
		car.isBought = true;
		cars[indexCur] = car;
		Data.ShopData.cars.SavedCars = cars;

		// A hidden offer is swapped for whatever TryRegenerateHiddenCar returns, while a visible
		// offer stays and shows as bought.
		if (data.isHidden)
		{
			shopEntity.ReplaceShopCarData(Data.ShopData.cars.TryRegenerateHiddenCar(data));
		}
		else
		{
			data.isBought = true;
			shopEntity.ReplaceShopCarData(data);
		}
	}

	public void CreateListeners(IEntity entity)
	{
		shopEntity = (ShopEntity)entity;
		shopEntity.AddShopCarDataListener(this);
	}

	public void DestroyListeners()
	{
		shopEntity.RemoveShopCarDataListener(this);
	}

	public void OnShopCarData(ShopEntity entity, SavedShopCar value)
	{
		// A bought offer shows only the bought root. Otherwise the root that matches the offer's
		// currency is shown.
		gemsRoot.SetActive(!value.isBought && value.currencyType == CurrencyType.Gem);
		coinsRoot.SetActive(!value.isBought && value.currencyType == CurrencyType.Coin);
		boughtRoot.SetActive(value.isBought);

		foreach (var price in prices)
			price.text = value.price.ToString();
	}
}
