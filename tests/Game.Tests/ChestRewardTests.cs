/*
 * Plays races, the hangar chest slots and the shop through a GameSession and checks chest rewards.
 * Each test saves a starting state, taps UI paths, waits in game time and reads entity components,
 * on-screen text and Services' saved chests, often again after a Restart to see what was stored.
 * Player seeds the save, RaceToResult and TapThrough drive the longer flows, and WaitFor polls a
 * condition until a time limit and then asserts it. Static data such as Data.Chests is read and,
 * in one test, changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The race result and its chest, the hangar chest slots, and the reward screen.
public class ChestRewardTests {
	// A player past the first-race tutorial, in the hangar, with saved chests from the given givers.
	static GameSession Player(params string[] chests) {
		// The session is built first so that Services exists before the tutorial index and the
		// chests are written; the Restart then starts the game again from that save.
		var game = new GameSession();
		PlayerPrefs.SetInt("K_TUTORIAL_INDEX", 1);
		foreach (string giver in chests) Services.sharedInstance.ChestsService.AddChestToPlayer(giver, false);
		game.Restart();
		return game;
	}

	/// <summary>
	/// FindActive gives null for a path with no active object, so the call then throws and fails
	/// the test.
	/// </summary>
	static string Text(GameSession game, string path) => game.Host.FindActive(path).GetComponent<TMPro.TextMeshProUGUI>().text;
	/// <summary>
	/// A property, so every read gets the service's list as it is at that moment, after any
	/// Restart.
	/// </summary>
	static List<ChestSerialized> Saved => Services.sharedInstance.ChestsService.SavedChests;
	/// <summary>
	/// Single throws when no chest, or more than one, is opening for that giver, so callers use it
	/// only where the giver is unique among the slots.
	/// </summary>
	static MetaEntity Slot(GameSession game, string giver) =>
		game.Contexts.meta.GetEntities(MetaMatcher.OpeningChest).Single(c => c.openingChest.idGiver == giver);

	// Clicks one of several clones that a path cannot single out, as the Player taps.
	static void Click(GameSession game, GameObject target) {
		// Execute returns false when no click handler took the event, so a target that cannot be
		// clicked fails here instead of silently doing nothing.
		Assert.True(ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler));
		game.Host.Wait(0.5f);
	}

	static void WaitFor(GameSession game, Func<bool> done, float seconds) {
		// Polls in quarter-second steps, so a 90 second limit means at most 360 waits, and ends
		// with a hard assert so a timeout fails.
		for (float t = 0; t < seconds && !done(); t += 0.25f) game.Host.Wait(0.25f);
		Assert.True(done());
	}

	static void RaceToResult(GameSession game) {
		// The hangar's Play opens the mode choice, whose Default entry starts the race; no more
		// input is given, so the race must reach the result on its own within 90 seconds.
		game.Tap("Buttons/Play");
		game.Tap("Default(Clone)/Play");
		WaitFor(game, () => game.State == GameState.Result && game.Host.FindActive("Result(Clone)") != null, 90f);
	}

	// Taps the reward screen every pause seconds until it closes; returns the big cards in the order they were shown.
	static List<BaseRewardCardResult> TapThrough(GameSession game, float pause) {
		var shown = new List<BaseRewardCardResult>();
		// Forty taps bound the loop if the screen never closes; the wait comes before the read so
		// the card that the last tap brought has landed.
		for (int i = 0; i < 40 && game.State == GameState.Reward; i++) {
			game.Host.Wait(pause);
			// SingleOrDefault throws if two live big cards exist at once, and each card's result
			// is recorded only the first time it is seen.
			CardEntity big = game.Contexts.card.GetEntities(CardMatcher.RewardCardBig).SingleOrDefault(c => !c.isDestroyed);
			if (big != null && !shown.Contains(big.rewardCardResult.value)) shown.Add(big.rewardCardResult.value);
			game.Tap("Reward(Clone)/Tap");
		}
		return shown;
	}

	[Fact]
	public void TheResultShowsTheRaceCoinsAndItsFreeChestIsClaimedIntoAHangarSlot() {
		using var game = Player();
		// Read before the race, so the difference afterwards is only what the race paid.
		int coins = game.Contexts.meta.coinsEntity.integer.value;
		RaceToResult(game);
		int won = game.Contexts.meta.coinsEntity.integer.value - coins;
		Assert.True(won > 0);
		// A free race chest offers no video button.
		Assert.Null(game.Host.FindActive("Right/OpenForVideo"));
		game.Host.Wait(3f);
		// The label carries exactly the coins the balance gained, e.g. 40 won shows as the fixed
		// text followed by +40.
		Assert.Equal("所有奖励  +" + won, Text(game, "Result(Clone)/Left/Coins")); // once the left panel has scaled in
		// While a chest waits on the right, the tap-to-continue prompt stays hidden.
		Assert.Null(game.Host.FindActive("Result(Clone)/TapToContinue"));

		game.Tap("Right/Claim");
		// Claiming the chest raises the SwitchPlane popup, and the game then returns to the hangar
		// on its own within three seconds.
		Assert.Contains(game.Contexts.ui.GetEntities(UiMatcher.Popup), p => p.popup.type == PopupType.SwitchPlane);
		WaitFor(game, () => game.State == GameState.HangarMain, 3f);
		// The Restart proves that the claim was saved: one common chest in slot 0, waiting for a
		// tap to unlock.
		game.Restart();
		ChestSerialized chest = Saved.Single();
		Assert.Equal(("CommonChest", ChestType.Common, 0, ChestSerialized.State.TapToUnlock), (chest.idChestGiver, chest.chestType, chest.slotIdx, chest.state));
		Assert.Equal(ChestSerialized.State.TapToUnlock, Slot(game, "CommonChest").chestHangarState.state);
		Assert.NotNull(game.Host.FindActive("Hangar(Clone)/Chests/Chest(Clone)"));
		// The chests row holds one child per slot, counting the empty ones.
		Assert.Equal(Data.Chests.slotsCount, game.Host.FindActive("Hangar(Clone)/Chests").transform.childCount);
	}

	[Fact]
	public void AnAdChestNeedsNoFreeSlotAndMeetsNoVideoSoTheGameGoesBackToTheHangar() {
		// Four saved chests fill the slots, the same count that the full-slots test below relies
		// on.
		using var game = Player("CommonChest", "CommonChest", "CommonChest", "CommonChest");
		// Changes the shared static data so that the first race's giver is the ad chest.
		Data.Chests.firstRacesChestGivers[0] = "AdChest";
		RaceToResult(game);
		int gems = game.Contexts.meta.gemsEntity.integer.value;
		Assert.Null(game.Host.FindActive("Right/Claim"));
		// An ad chest offers Skip instead of Claim.
		Assert.NotNull(game.Host.FindActive("Right/Skip"));

		game.Tap("Right/OpenForVideo");
		// With no video to play, a popup says so and the chest is not given: gems and the four
		// saved chests stay as they were.
		Assert.Contains(game.Contexts.ui.GetEntities(UiMatcher.Popup), p => p.hasText && p.text.value == "No video available");
		WaitFor(game, () => game.State == GameState.HangarMain, 3f);
		Assert.Equal(gems, game.Contexts.meta.gemsEntity.integer.value);
		Assert.Equal(4, Saved.Count);
	}

	[Fact]
	public void WithEverySlotTakenTheRaceGivesNoChestAndATapGoesBackToTheHangar() {
		using var game = Player("CommonChest", "RareChest", "CommonChest", "RareChest");
		RaceToResult(game);
		// With every slot taken, the result carries no chest at all, so only the prompt to
		// continue appears.
		Assert.False(game.Contexts.meta.hasResultScreenChest);
		Assert.Null(game.Host.FindActive("Right/Claim"));
		WaitFor(game, () => game.Host.FindActive("Result(Clone)/TapToContinue") != null, 5f);
		game.Tap("Result(Clone)/TapToContinue");
		WaitFor(game, () => game.State == GameState.HangarMain, 3f);
		Assert.Equal(4, Saved.Count);
	}

	// The slot's tap asks for the time check, then opens the chest. The timer's clock is the test's own time: the saved
	// end is in whole seconds and a restart goes on from the quit at its next whole second, so the timer comes back up
	// to two seconds shorter, then the restart's own second runs.
	[Fact]
	public void AHangarChestUnlocksOnAValidatedTimerThatSurvivesARestartThenOpensIntoItsRewards() {
		using var game = Player("CommonChest", "RareChest");
		Assert.Equal("Tap to unlock", Text(game, "Chests/Chest(Clone)/TapToUnlock"));
		try {
			// With no network, the tap's time check fails, a popup appears and the chest stays
			// waiting for its tap.
			Application.reachability = NetworkReachability.NotReachable;
			game.Tap("Chests/Chest(Clone)");
			game.Host.Wait(0.2f);
			Assert.Contains(game.Contexts.ui.GetEntities(UiMatcher.Popup), p => p.hasText && p.text.value == "请稍后再试");
			Assert.Equal(ChestSerialized.State.TapToUnlock, Slot(game, "CommonChest").chestHangarState.state);
		} finally {
			// Restored in finally so that the rest of this test and later tests see a network even
			// if an assert above fails.
			Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}
		game.Tap("Chests/Chest(Clone)");
		game.Host.Wait(0.2f);
		Assert.Equal(ChestSerialized.State.TimeRemaining, Slot(game, "CommonChest").chestHangarState.state);
		// The #2 suffix picks the second chest clone; with the first chest already unlocking, the
		// second shows Locked.
		game.Tap("Chests/Chest(Clone)#2");
		Assert.Equal(ChestSerialized.State.Locked, Slot(game, "RareChest").chestHangarState.state);
		Assert.NotNull(game.Host.FindActive("Chests/Chest(Clone)/Locked"));
		game.Host.Wait(2f);
		// After two seconds the timer text reads as hours, minutes and seconds with the hours at
		// zero.
		Assert.Matches(@"^00:\d\d:\d\d$", Text(game, "Chests/Chest(Clone)/Timer"));
		Assert.Null(game.Host.FindActive("Chests/Chest(Clone)/TapToUnlock"));
		float before = Slot(game, "CommonChest").timeRemaining.value;

		game.Restart();
		MetaEntity common = Slot(game, "CommonChest");
		Assert.Equal(ChestSerialized.State.TimeRemaining, common.chestHangarState.state);
		// For example, 100 seconds left before the quit comes back as 97 to 99.
		Assert.InRange(common.timeRemaining.value, before - 3f, before - 1f);
		game.Tap("Chests/Chest(Clone)");
		// Stops 0.3 seconds before the end so the chest is still counting, then 0.6 more crosses
		// the end and it opens.
		game.Host.Wait(common.timeRemaining.value - 0.3f);
		Assert.Equal(ChestSerialized.State.TimeRemaining, common.chestHangarState.state);
		game.Host.Wait(0.6f);
		Assert.Equal(ChestSerialized.State.Open, common.chestHangarState.state);
		Assert.Equal("Open", Text(game, "Chests/Chest(Clone)/Open"));
		// Once the common chest has opened, the rare chest is no longer Locked and can be tapped
		// again.
		Assert.Equal(ChestSerialized.State.TapToUnlock, Slot(game, "RareChest").chestHangarState.state);
		Assert.NotNull(game.Host.FindActive("Chests/Chest(Clone)/Vfx/Common_ShineIdle(Clone)"));

		int coins = game.Contexts.meta.coinsEntity.integer.value;
		// Tapping the opened chest starts the reward screen and removes that chest from the save,
		// leaving only the rare one.
		game.Tap("Chests/Chest(Clone)");
		game.Host.Wait(0.5f);
		Assert.Equal(GameState.Reward, game.State);
		Assert.Equal("RareChest", Saved.Single().idChestGiver);
		// Counts the light-impact vibration entities present at the time of the call, so the
		// before and after counts can be compared.
		int Light() => game.Contexts.vibration.GetEntities().Count(v => v.vibrationType.value == VibrationType.ImpactLight);
		int light = Light();
		List<BaseRewardCardResult> shown = TapThrough(game, 1.5f);
		Assert.Equal(GameState.HangarMain, game.State);
		Assert.Equal(light + shown.Count, Light()); // every card that lands asks for a light vibration, the money cards too
		// Adds up only the coin cards among those shown; the range is what this test expects a
		// common chest to pay.
		int won = shown.OfType<MoneyRewardCardResult>().Where(m => m.currencyType == CurrencyType.Coin).Sum(m => m.quantity);
		Assert.InRange(won, 10, 20);
		Assert.Equal(coins + won, game.Contexts.meta.coinsEntity.integer.value);
		game.Restart();
		// The coins survive a Restart, so they were saved and not only held in the entity.
		Assert.Equal(coins + won, game.Contexts.meta.coinsEntity.integer.value);
		Assert.Equal("RareChest", Saved.Single().idChestGiver);
	}

	[Fact]
	public void TheRewardScreenShowsTheCardsOneByOneThenAllAndTheLastTapGoesBackToTheShop() {
		using var game = Player();
		// Ten gems, as this test expects, are enough for the shop chest.
		game.Contexts.meta.gemsEntity.ReplaceInteger(10);
		// Snapshot of each card's quantity before the purchase, so the gain can be checked after
		// the Restart.
		Dictionary<CardType, int> owned = Data.Cards.cards.ToDictionary(c => c.type, c => c.Quantity);
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		game.Tap("ShopChestCell(Clone)/Buy");
		game.Host.Wait(0.5f);
		// GetSingleEntity expects exactly one rewards entity and holds the full list that the
		// screen will deal.
		UiEntity rewards = game.Contexts.ui.GetGroup(UiMatcher.Rewards).GetSingleEntity();
		List<BaseRewardCardResult> all = rewards.rewards.value.ToList();
		// The chest's quantity label starts at the number of rewards, then drops by one for each
		// card dealt.
		Assert.Equal(all.Count.ToString(), Text(game, "Reward(Clone)/Chest/Rare(Clone)/Quantity"));
		int gears = all.OfType<MoneyRewardCardResult>().Single(m => m.currencyType == CurrencyType.Gear).quantity;
		AbilityRewardCardResult[] cards = all.OfType<AbilityRewardCardResult>().ToArray();

		// After two taps the counter is one lower and the first big card is on screen in its fast
		// mode with its info.
		game.Tap("Reward(Clone)/Tap");
		game.Tap("Reward(Clone)/Tap");
		game.Host.Wait(0.1f);
		Assert.Equal((all.Count - 1).ToString(), Text(game, "Reward(Clone)/Chest/Rare(Clone)/Quantity"));
		CardEntity first = game.Contexts.card.GetEntities(CardMatcher.RewardCardBig).Single();
		Assert.True(first.isRewardCardShowFast && first.isShowRewardCardInfo);
		Assert.NotNull(game.Host.FindActive("Reward(Clone)/Big/BigMoney(Clone)"));
		List<BaseRewardCardResult> shown = TapThrough(game, 0.05f);
		// The cards come out last first: rewards A, B, C are shown as C, B, A.
		Assert.Equal(all.AsEnumerable().Reverse(), shown);
		// The screen returns to the shop, where the chest was bought.
		Assert.Equal(GameState.Shop, game.State);

		game.Restart();
		// The session started with no gears, so after the Restart the balance equals the gear
		// reward alone.
		Assert.Equal(gears, game.Contexts.meta.gearsEntity.integer.value);
		Assert.NotEmpty(cards);
		// Each ability card rose by the quantity that its reward card carried.
		Assert.All(cards, c => Assert.Equal(owned[c.abilityType] + c.quantity, Data.Cards.GetCardData(c.abilityType).Quantity));
	}

	[Fact]
	public void ABoughtCarShowsOnItsRewardCardWithItsAbilitiesAndOneTapGoesBack() {
		using var game = Player();
		game.Contexts.meta.gemsEntity.ReplaceInteger(1000);
		game.Contexts.meta.coinsEntity.ReplaceInteger(10000);
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		// The shop tabs are clones that one path cannot tell apart, so the tab is found by its
		// label text and clicked.
		Click(game, game.Host.UiRoot.GetComponentsInChildren<ShopButtonBehaviour>().First(t => t.GetComponentInChildren<TMPro.TextMeshProUGUI>().text == "Car").gameObject);
		// Takes the first car cell that is not hidden and buys it with whichever currency that car
		// asks for.
		ShopEntity cell = game.Contexts.shop.GetEntities(ShopMatcher.ShopCarData).First(c => !c.shopCarData.value.isHidden);
		SavedShopCar car = cell.shopCarData.value;
		Click(game, cell.view.value.Transform.Find(car.currencyType == CurrencyType.Coin ? "Coins" : "Gems").gameObject);
		game.Host.Wait(1f);
		Assert.Equal(GameState.Reward, game.State);
		// The big shell card shows the car's name from Data.Cars and one child under Cards for
		// each of the shell's abilities.
		Assert.Equal(Data.Cars.GetCarData(car.shell.carType).name, Text(game, "Big/BigShell(Clone)/Name"));
		Assert.Equal(car.shell.abilities.Count, game.Host.FindActive("Big/BigShell(Clone)/Cards").transform.childCount);
		game.Tap("Reward(Clone)/Tap");
		game.Host.Wait(0.5f);
		Assert.Equal(GameState.Shop, game.State);
	}
}
