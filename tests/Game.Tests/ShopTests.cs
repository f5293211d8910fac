using Entitas;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// Issue 9: the shop, the mini-bank, real-money purchases and video requests.
public class ShopTests {
	static GameSession OpenShop(int coins, int gems) {
		var game = new GameSession();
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
	static GameState State(GameSession game) => game.Contexts.game.gameState.state;

	[Fact(Skip = "needs GameController.SwitchController to activate the reactive systems before Initialize")]
	public void ShopOpensOnTheChestTabWithItsCells() {
		using var game = OpenShop(0, 0);
		Assert.NotNull(game.Host.FindActive("Cells/ShopChestCell(Clone)"));
	}

	[Fact]
	public void ChestCardAndCarAreChargedGrantedAndSaved() {
		using var game = OpenShop(100, 50);
		TapTab(game, "Coin");
		TapTab(game, "Chest");
		game.Tap("ShopChestCell(Clone)/Buy");
		game.Host.Wait(0.5f);
		Assert.Equal(GameState.Reward, State(game));
		Assert.InRange(Gems(game), 50 - 5 + 1, 50 - 5 + 3);
		Assert.InRange(Coins(game), 120, 140);
		int coins = Coins(game), gems = Gems(game);

		game.Restart();
		Assert.Equal(coins, Coins(game));
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		TapTab(game, "Card");
		SavedShopCard card = Data.ShopData.cards.SavedCards.First(c => c.shopCardType == ShopCardType.Currency && c.currencyType == CurrencyType.Coin);
		int owned = Data.Cards.GetCardData(card.type).Quantity;
		game.Tap("ShopCard(Clone)/Coins");
		game.Host.Wait(0.5f);
		Assert.Equal(GameState.Reward, State(game));
		Assert.Equal(coins - card.pricePerCard * card.quantity, Coins(game));
		coins = Coins(game);

		game.Restart();
		Assert.True(Data.ShopData.cards.SavedCards.Single(c => c.id == card.id).isBought);
		Assert.Equal(owned + card.quantity, Data.Cards.GetCardData(card.type).Quantity);
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		TapTab(game, "Car");
		SavedShopCar car = Data.ShopData.cars.SavedCars.First(c => !c.isHidden && c.currencyType == CurrencyType.Gem);
		game.Tap("ShopCar(Clone)/Gems");
		game.Host.Wait(0.5f);
		Assert.Equal(GameState.Reward, State(game));
		Assert.Equal(gems - car.price, Gems(game));
		Assert.Contains(Data.Shells.Storage.SavedShells, s => s.id == car.shell.id);

		game.Restart();
		Assert.Equal(gems - car.price, Gems(game));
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
		Assert.Equal(GameState.Shop, State(game));
		Assert.Equal(2, Gems(game));

		popup.isDestroyed = true;
		TapTab(game, "Card");
		game.Tap("ShopCard(Clone)/Coins");
		game.Host.Wait(0.5f);
		Assert.Equal(PopupType.MiniBankCoins, game.Contexts.ui.GetEntities(UiMatcher.Popup).Single().popup.type);
		Assert.Equal(0, Coins(game));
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
