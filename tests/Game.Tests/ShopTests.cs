/*
 * Opens the shop with set balances and buys chests, cards and cars with coins, gems, free claims,
 * videos and a simulated store. It checks the charge, the reward state, saved data across Restart
 * and the popups. OpenShop seeds the balances; Click and TapTab send pointer clicks to objects
 * that a path cannot single out; TapThrough closes the Reward screen.
 */
using Entitas;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The shop, the mini-bank, real-money purchases and video requests.
public class ShopTests {
	/// <summary>
	/// Balances are set directly on the meta entities before the shop opens, so each test starts
	/// from known numbers.
	/// </summary>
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
		// Execute returns true only when a click handler took the event. The wait then lets the
		// reaction run.
		Assert.True(ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler));
		game.Host.Wait(0.5f);
	}

	/// <summary>
	/// Picks the first shop tab whose text label equals text.
	/// </summary>
	static void TapTab(GameSession game, string text) => Click(game, game.Host.UiRoot.GetComponentsInChildren<ShopButtonBehaviour>()
		.First(t => t.GetComponentInChildren<TMPro.TextMeshProUGUI>().text == text).gameObject);

	static int Coins(GameSession game) => game.Contexts.meta.coinsEntity.integer.value;
	static int Gems(GameSession game) => game.Contexts.meta.gemsEntity.integer.value;
	/// <summary>
	/// Any type other than Coin reads gems.
	/// </summary>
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
		// The chest costs 5 gems and returns 1 to 3 gems and 20 to 40 coins, so gems end at 96 to
		// 98 and coins at 320 to 340.
		Assert.InRange(Gems(game), 100 - 5 + 1, 100 - 5 + 3);
		Assert.InRange(Coins(game), 320, 340);
		int coins = Coins(game);

		// After Restart the balance must come from saved data.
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
		// The charge is the price per card times the quantity. At 10 per card and 3 cards, 30 is
		// taken.
		Assert.Equal(balance - card.pricePerCard * card.quantity, Balance(game, card.currencyType));

		game.Restart();
		// The bought flag and the grown card count both survive a restart.
		Assert.True(Data.ShopData.cards.SavedCards.Single(c => c.id == card.id).isBought);
		Assert.Equal(owned + card.quantity, Data.Cards.GetCardData(card.type).Quantity);
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		TapTab(game, "Car");
		// The first car that is not hidden is bought. Its shell must be saved, and the charge must
		// survive a restart.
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
	public void ACardBoughtAfterItsOffersAreDueIsGrantedAndShownBought() {
		using var game = OpenShop(100000, 10000);
		TapTab(game, "Card");
		game.Host.Wait(Data.ShopData.cards.regenerationSeconds + 1f); // the cells stay until the tab is built again
		ShopEntity cell = game.Contexts.shop.GetEntities(ShopMatcher.ShopCardData).First(c => c.shopCardData.value.shopCardType == ShopCardType.Currency);
		SavedShopCard card = cell.shopCardData.value;
		int owned = Data.Cards.GetCardData(card.type).Quantity;
		Click(game, cell.view.value.Transform.Find(card.currencyType == CurrencyType.Coin ? "Coins" : "Gems").gameObject);
		Assert.Equal(owned + card.quantity, Data.Cards.GetCardData(card.type).Quantity);
		Assert.True(Data.ShopData.cards.SavedCards.Single(c => c.id == card.id).isBought);
		Assert.True(cell.shopCardData.value.isBought);
		TapThrough(game); // back on the Card tab, built again with the new offers
		Assert.Equal(GameState.Shop, game.State);
		// The bought card is not among the newly generated offers.
		Assert.DoesNotContain(Data.ShopData.cards.SavedCards, c => c.id == card.id);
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
		// Buying the hidden car appends a new hidden, unbought car with another id.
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
		// The difference is the price minus the balance: 5 - 2 = 3 gems short.
		Assert.Equal(5 - 2, popup.miniBankDifference.value);
		Assert.NotNull(game.Host.FindActive("MiniBankGems(Clone)/Cells/ShopFreeCurrencyCell(Clone)"));
		Assert.Equal(GameState.Shop, game.State);
		Assert.Equal(2, Gems(game));

		TapTab(game, "Card");
		ShopEntity cell = game.Contexts.shop.GetEntities(ShopMatcher.ShopCardData).First(c => c.shopCardData.value.shopCardType == ShopCardType.Currency);
		bool coins = cell.shopCardData.value.currencyType == CurrencyType.Coin;
		Click(game, cell.view.value.Transform.Find(coins ? "Coins" : "Gems").gameObject);
		Assert.Equal(coins ? PopupType.MiniBankCoins : PopupType.MiniBankGems, game.Contexts.ui.GetEntities(UiMatcher.Popup).Single(p => p != popup).popup.type);
		// The coin and gem total is still 2, so neither refusal charged anything.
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
		// The first gems pack is put on the open mini-bank popup.
		ShopCurrencyData pack = Data.ShopData.shopItems.gemsData[0];
		ShopEntity cell = Services.sharedInstance.BankService.CreateShopCurrencyCell(pack, popup);
		game.Host.Wait(0.5f);

		Application.reachability = NetworkReachability.NotReachable;
		try {
			// With no network the tap opens a Message popup and no purchase is requested.
			game.Tap("ShopCurrencyCell(Clone)/Buy");
		} finally {
			Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}
		game.Host.Wait(0.5f);
		Assert.Contains(game.Contexts.ui.GetEntities(UiMatcher.Popup), p => p.popup.type == PopupType.Message);
		Assert.False(cell.isPurchaseRequested);

		// With the network back but no success flag, the purchase goes unpaid. Gems stay at 2, the
		// popup and cell are disabled, and no loading entity is left.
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
		// The flag makes the next store purchase succeed, which credits the pack's amount.
		LLStoreManager.TestSucceedNextPurchase = true;
		game.Tap("ShopCurrencyCell(Clone)/Buy");
		game.Host.Wait(0.5f);
		Assert.Equal(2 + pack.currencyAmount, Gems(game));
		Assert.False(popup.isEnabled);
	}

	// Taps the reward screen until it closes.
	static void TapThrough(GameSession game) {
		// At most 20 taps, so a screen that never closes cannot loop forever.
		for (int i = 0; i < 20 && game.State == GameState.Reward; i++) {
			game.Tap("Reward(Clone)/Tap");
			game.Host.Wait(0.5f);
		}
	}

	/// <summary>
	/// Reads the displayed text of a counter under the shop's Counters.
	/// </summary>
	static string Label(GameSession game, string counter) =>
		game.Host.FindActive("Shop(Clone)/Counters/" + counter + "/Value").GetComponent<TMPro.TMP_Text>().text;

	[Fact]
	public void TheVideoCardMeetsNoVideoEndsSkippedAndGrantsNothing() {
		using var game = OpenShop(0, 0);
		TapTab(game, "Card");
		ShopEntity cell = game.Contexts.shop.GetEntities(ShopMatcher.ShopCardData).Single(c => c.shopCardData.value.shopCardType == ShopCardType.Ads);
		int owned = Data.Cards.GetCardData(cell.shopCardData.value.type).Quantity;
		// Both attempts end with the No video available popup and leave no request, result,
		// listener or free-item flag on the cell.
		for (int i = 0; i < 2; i++) {
			game.Tap("ShopCardFree(Clone)/Video");
			game.Host.Wait(0.5f);
			Assert.Equal("No video available", game.Contexts.ui.GetEntities(UiMatcher.Popup).Last().text.value);
			Assert.False(cell.isAdsRequested || cell.hasAdsResult || cell.hasShopAdsResultListener || cell.isFreeItemGet);
		}
		Assert.Equal(GameState.Shop, game.State);
		Assert.Equal(owned, Data.Cards.GetCardData(cell.shopCardData.value.type).Quantity);
		// No open time is saved, so a video that was never shown does not start the free card's
		// wait.
		Assert.False(Services.sharedInstance.PrefsService.HasKey("K_FREE_CARD_OPEN_TIME"));
	}

	[Fact]
	public void AFreeItemIsGrantedOnceThenWaitsForItsSavedOpenTime() {
		using var game = OpenShop(0, 0);
		TapTab(game, "Coin");
		game.Tap("ShopFreeCurrencyCell(Clone)/Get");
		Assert.Equal(GameState.Reward, game.State);
		// The free coin cell gives 20 coins. Its saved open time is 55 to 60 s ahead, so a second
		// tap grants nothing and the New mark goes.
		Assert.Equal(20, Coins(game));
		TapThrough(game);
		long now = Services.sharedInstance.TimeService.Timestamp();
		Assert.InRange(Services.sharedInstance.PrefsService.GetLong("K_FREE_COINS_OPEN_TIME") - now, 55, 60);
		game.Tap("ShopFreeCurrencyCell(Clone)/Get");
		Assert.Equal(GameState.Shop, game.State);
		Assert.Null(game.Host.FindActive("ShopFreeCurrencyCell(Clone)/New"));

		TapTab(game, "Gem");
		// Claiming free coins leaves the free gems cell ready.
		Assert.False(game.Contexts.shop.GetEntities(ShopMatcher.FreeGems).Single().hasTimeRemaining);
		Assert.NotNull(game.Host.FindActive("ShopFreeCurrencyCell(Clone)/New"));
		game.Restart();
		Assert.Equal(20, Coins(game));
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		TapTab(game, "Coin");
		// After restart the coin cell's remaining time, 50 to 60 s, comes from the saved open
		// time.
		Assert.InRange(game.Contexts.shop.GetEntities(ShopMatcher.FreeCoins).Single().timeRemaining.value, 50f, 60f);
	}

	[Fact]
	public void TheFreeChestOpensItsGiverAndTheFreeCardLeavesTheShopOnceTaken() {
		using var game = OpenShop(0, 0);
		game.Tap("ShopFreeChestCell(Clone)/Get");
		Assert.Equal(GameState.Reward, game.State);
		// The free chest gives a Common chest and saves an open time in the future.
		Assert.Equal(ChestType.Common, game.Contexts.ui.GetGroup(UiMatcher.Rewards).GetSingleEntity().rewardsFromChest.chestType);
		TapThrough(game);
		Assert.True(Services.sharedInstance.PrefsService.GetLong("K_FREE_CHEST_OPEN_TIME") > Services.sharedInstance.TimeService.Timestamp());

		TapTab(game, "Card");
		SavedShopCard free = game.Contexts.shop.GetEntities(ShopMatcher.ShopCardData).Single(c => c.shopCardData.value.shopCardType == ShopCardType.Free).shopCardData.value;
		int owned = Data.Cards.GetCardData(free.type).Quantity;
		game.Tap("ShopCardFree(Clone)/Free");
		Assert.Equal(GameState.Reward, game.State);
		TapThrough(game);
		Assert.Equal(owned + free.quantity, Data.Cards.GetCardData(free.type).Quantity);
		// The taken free card no longer has a cell on the shop screen.
		Assert.DoesNotContain(game.Contexts.shop.GetEntities(ShopMatcher.ShopCardData),
			c => c.uiHandler.handler == game.Contexts.ui.screenEntity && c.shopCardData.value.id == free.id);
	}

	// The Reward screen takes the shop's counters away while their popups run; back in the shop they count again.
	[Fact]
	public void TheCountersMatchTheSaveAfterAShopChest() {
		using var game = OpenShop(0, 100);
		game.Tap("ShopChestCell(Clone)/Buy");
		Assert.Equal(GameState.Reward, game.State);
		TapThrough(game);
		Assert.Equal(GameState.Shop, game.State);
		// The 4 s wait lets the counters finish counting. No IntegerDynamicTarget may remain, and
		// the labels must match the saved balances, before and after Restart.
		game.Host.Wait(4);
		Assert.Empty(game.Contexts.ui.GetEntities(UiMatcher.IntegerDynamicTarget));
		Assert.Equal(Coins(game).ToString(), Label(game, "Coins"));
		Assert.Equal(Gems(game).ToString(), Label(game, "Gems"));
		int coins = Coins(game);
		Assert.True(coins > 0);

		game.Restart();
		Assert.Equal(coins, Coins(game));
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		Assert.Equal(coins.ToString(), Label(game, "Coins"));
	}
}
