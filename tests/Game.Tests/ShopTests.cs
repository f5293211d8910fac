using Entitas;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// Issue 9: the shop, the mini-bank, real-money purchases and video requests.
public class ShopTests {
	static GameSession OpenShop(int coins, int gems) {
		var game = GameSession.PastTutorial();
		game.Contexts.meta.coinsEntity.ReplaceInteger(coins);
		game.Contexts.meta.gemsEntity.ReplaceInteger(gems);
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		return game;
	}

	// Taps an object that a path cannot single out (the tabs and cells are clones of one prefab), as the Player taps.
	static void Click(GameSession game, GameObject target) {
		Assert.True(ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler));
		game.Host.Wait(0.5f);
	}

	static void TapTab(GameSession game, string text) => Click(game, game.Host.UiRoot.GetComponentsInChildren<ShopButtonBehaviour>()
		.First(t => t.GetComponentInChildren<TMPro.TextMeshProUGUI>().text == text).gameObject);

	static int Coins(GameSession game) => game.Contexts.meta.coinsEntity.integer.value;
	static int Gems(GameSession game) => game.Contexts.meta.gemsEntity.integer.value;
	static int Balance(GameSession game, CurrencyType type) => type == CurrencyType.Coin ? Coins(game) : Gems(game);

	[Fact]
	public void ShopOpensOnTheChestTabWithItsCells() {
		using var game = OpenShop(0, 0);
		Assert.NotNull(game.Host.FindActive("Cells/ShopChestCell(Clone)"));
	}

	[Fact]
	public void ChestCardAndCarAreChargedGrantedAndSaved() {
		using var game = OpenShop(300, 100);
		TapTab(game, "Coin");
		TapTab(game, "Chest");
		game.Tap("ShopChestCell(Clone)/Buy");
		Assert.Equal(GameState.Reward, game.State);
		Assert.InRange(Gems(game), 100 - 5 + 1, 100 - 5 + 3);
		Assert.InRange(Coins(game), 320, 340);
		int coins = Coins(game);

		game.Restart();
		Assert.Equal(coins, Coins(game));
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		TapTab(game, "Card");
		ShopEntity cell = game.Contexts.shop.GetEntities(ShopMatcher.ShopCardData).First(c => c.shopCardData.value.shopCardType == ShopCardType.Currency);
		SavedShopCard card = cell.shopCardData.value;
		int owned = Data.Cards.GetCardData(card.type).Quantity, balance = Balance(game, card.currencyType);
		Click(game, cell.view.value.Transform.Find(card.currencyType == CurrencyType.Coin ? "Coins" : "Gems").gameObject);
		Assert.Equal(GameState.Reward, game.State);
		Assert.Equal(balance - card.pricePerCard * card.quantity, Balance(game, card.currencyType));

		game.Restart();
		Assert.True(Data.ShopData.cards.SavedCards.Single(c => c.id == card.id).isBought);
		Assert.Equal(owned + card.quantity, Data.Cards.GetCardData(card.type).Quantity);
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		TapTab(game, "Car");
		cell = game.Contexts.shop.GetEntities(ShopMatcher.ShopCarData).First(c => !c.shopCarData.value.isHidden);
		SavedShopCar car = cell.shopCarData.value;
		balance = Balance(game, car.currencyType);
		Click(game, cell.view.value.Transform.Find(car.currencyType == CurrencyType.Coin ? "Coins" : "Gems").gameObject);
		Assert.Equal(GameState.Reward, game.State);
		Assert.Equal(balance - car.price, Balance(game, car.currencyType));
		Assert.Contains(Data.Shells.Storage.SavedShells, s => s.id == car.shell.id);

		game.Restart();
		Assert.Equal(balance - car.price, Balance(game, car.currencyType));
		Assert.True(Data.ShopData.cars.SavedCars.Single(c => c.id == car.id).isBought);
	}

	[Fact]
	public void TheHiddenCarShowsItsShirtAndIsDrawnAgainWhenBought() {
		using var game = OpenShop(0, 100);
		TapTab(game, "Car");
		ShopEntity cell = game.Contexts.shop.GetEntities(ShopMatcher.ShopCarData).Single(c => c.shopCarData.value.isHidden);
		SavedShopCar hidden = cell.shopCarData.value;
		Assert.True(cell.view.value.Transform.Find("ShellRoot/ShopShell(Clone)/Shirt").gameObject.activeSelf);
		Click(game, cell.view.value.Transform.Find("Gems").gameObject);
		Assert.Equal(100 - hidden.price, Gems(game));
		SavedShopCar next = Data.ShopData.cars.SavedCars.Last();
		Assert.True(next.isHidden && !next.isBought && next.id != hidden.id);
		Assert.DoesNotContain(Data.ShopData.cars.SavedCars, c => c.id == hidden.id);
	}

	[Fact]
	public void TooFewGemsOrCoinsOpenTheMiniBankAndChargeNothing() {
		using var game = OpenShop(0, 2);
		TapTab(game, "Coin");
		TapTab(game, "Chest");
		game.Tap("ShopChestCell(Clone)/Buy");
		game.Host.Wait(0.5f);
		UiEntity popup = game.Contexts.ui.GetEntities(UiMatcher.Popup).Single();
		Assert.Equal(PopupType.MiniBankGems, popup.popup.type);
		Assert.Equal(5 - 2, popup.miniBankDifference.value);
		Assert.NotNull(game.Host.FindActive("MiniBankGems(Clone)/Cells/ShopFreeCurrencyCell(Clone)"));
		Assert.Equal(GameState.Shop, game.State);
		Assert.Equal(2, Gems(game));

		TapTab(game, "Card");
		ShopEntity cell = game.Contexts.shop.GetEntities(ShopMatcher.ShopCardData).First(c => c.shopCardData.value.shopCardType == ShopCardType.Currency);
		bool coins = cell.shopCardData.value.currencyType == CurrencyType.Coin;
		Click(game, cell.view.value.Transform.Find(coins ? "Coins" : "Gems").gameObject);
		Assert.Equal(coins ? PopupType.MiniBankCoins : PopupType.MiniBankGems, game.Contexts.ui.GetEntities(UiMatcher.Popup).Single(p => p != popup).popup.type);
		Assert.Equal(2, Coins(game) + Gems(game));
	}

	// No code in the game opens a real-money cell for coins or gems (the mini-bank shows the free cell), so the test
	// puts one on the mini-bank as CreateMiniBankCellsSystem does for other packs, then taps its buy button.
	[Fact]
	public void RealMoneyPurchaseFailsUnpaidAndCreditsOnlyAPaidOne() {
		using var game = OpenShop(0, 2);
		TapTab(game, "Coin");
		TapTab(game, "Chest");
		game.Tap("ShopChestCell(Clone)/Buy");
		game.Host.Wait(0.5f);
		UiEntity popup = game.Contexts.ui.GetEntities(UiMatcher.Popup).Single();
		ShopCurrencyData pack = Data.ShopData.shopItems.gemsData[0];
		ShopEntity cell = Services.sharedInstance.BankService.CreateShopCurrencyCell(pack, popup);
		game.Host.Wait(0.5f);

		Application.reachability = NetworkReachability.NotReachable;
		try {
			game.Tap("ShopCurrencyCell(Clone)/Buy");
		} finally {
			Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}
		game.Host.Wait(0.5f);
		Assert.Contains(game.Contexts.ui.GetEntities(UiMatcher.Popup), p => p.popup.type == PopupType.Message);
		Assert.False(cell.isPurchaseRequested);

		game.Tap("ShopCurrencyCell(Clone)/Buy");
		game.Host.Wait(0.5f);
		Assert.Equal(2, Gems(game));
		Assert.False(popup.isEnabled);
		Assert.False(cell.isEnabled);
		Assert.Null(game.Contexts.ui.loadingEntity);

		game.Tap("ShopChestCell(Clone)/Buy");
		game.Host.Wait(0.5f);
		popup = game.Contexts.ui.GetEntities(UiMatcher.Popup).Single(p => p.popup.type == PopupType.MiniBankGems);
		Services.sharedInstance.BankService.CreateShopCurrencyCell(pack, popup);
		game.Host.Wait(0.5f);
		LLStoreManager.TestSucceedNextPurchase = true;
		game.Tap("ShopCurrencyCell(Clone)/Buy");
		game.Host.Wait(0.5f);
		Assert.Equal(2 + pack.currencyAmount, Gems(game));
		Assert.False(popup.isEnabled);
	}

	[Fact]
	public void AVideoRequestMeetsNoVideoEndsSkippedAndGrantsNothing() {
		using var game = new GameSession();
		GameEntity mode = game.Contexts.game.GetEntities(GameMatcher.GameMode).First();
		mode.isAdsRequested = true;
		game.Host.Wait(0.5f);
		UiEntity popup = game.Contexts.ui.GetEntities(UiMatcher.Popup).Single();
		Assert.Equal(PopupType.Message, popup.popup.type);
		Assert.Equal("No video available", popup.text.value);
		Assert.False(mode.isAdsRequested);
		Assert.Equal(AdsResultComponent.Type.Skipped, mode.adsResult.value);
		Assert.Equal(0, Gems(game));
	}

	[Fact]
	public void AFreeItemWaitsForItsSavedOpenTime() {
		using var game = OpenShop(0, 0);
		long now = Services.sharedInstance.TimeService.Timestamp();
		Services.sharedInstance.PrefsService.SetLong("K_FREE_COINS_OPEN_TIME", now + 100);
		TapTab(game, "Coin");
		ShopEntity coins = game.Contexts.shop.GetEntities(ShopMatcher.FreeCoins).Single();
		Assert.InRange(coins.timeRemaining.value, 98f, 100f);
		Assert.Null(game.Host.FindActive("ShopFreeCurrencyCell(Clone)/New"));

		TapTab(game, "Gem");
		Assert.False(game.Contexts.shop.GetEntities(ShopMatcher.FreeGems).Single().hasTimeRemaining);
		Assert.NotNull(game.Host.FindActive("ShopFreeCurrencyCell(Clone)/New"));
	}
}
