/*
 * Drives a session that starts past the tutorial through the mode-select popup into races, then
 * checks game state, ECS contexts and services after each step. WaitFor and StartDefaultRace poll
 * the session, and the lookup helpers query its car and game contexts. Time moves forward only
 * through game.Host.Wait, so each assertion reads state after a known amount of simulated time.
 * Each test owns its session through using. The reachability test restores the network in finally,
 * so later tests run with a reachable network.
 */
using System;
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

// Picking a mode, a default race against bots to the result, and a race lost with the connection.
public class RaceTests {
	/// <summary>
	/// Polls in 0.25 s steps until the state is reached or the time runs out, running each after
	/// every step. With the default 60 s that is at most 240 steps. The final assert fails with the
	/// expected and actual state if the state never came.
	/// </summary>
	static void WaitFor(GameSession game, GameState state, float seconds = 60f, Action each = null) {
		for (float t = 0; t < seconds && game.State != state; t += 0.25f) {
			game.Host.Wait(0.25f);
			each?.Invoke();
		}
		Assert.Equal(state, game.State);
	}

	/// <summary>
	/// The mode-select popup must be open before its Default Play button can be tapped, so the two
	/// taps keep this order.
	/// </summary>
	static void StartDefaultRace(GameSession game) {
		game.Tap("Buttons/Play");
		game.Tap("Default(Clone)/Play");
		WaitFor(game, GameState.Game);
	}

	/// <summary>
	/// Counts only car-context entities that have both Car and Name. Player and PlayerPlace use
	/// Single, so they throw when there is no player entity or more than one.
	/// </summary>
	static CarEntity[] Cars(GameSession game) => game.Contexts.car.GetEntities(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Name));
	static CarEntity Player(GameSession game) => Cars(game).Single(c => c.isPlayer);
	static GameEntity PlayerPlace(GameSession game) => game.Contexts.game.GetEntities(GameMatcher.Place).Single(p => p.isPlayer);
	/// <summary>
	/// Single throws unless exactly one GameMode entity holds the given mode.
	/// </summary>
	static GameEntity Mode(GameSession game, GameMode mode) =>
		game.Contexts.game.GetEntities(GameMatcher.GameMode).Single(m => m.gameMode.value == mode);

	[Fact]
	public void PlayShowsTheModesAndTheDefaultModeLaunchesTheSlotCarIntoARace() {
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Play");
		Assert.Single(game.Popups(PopupType.ModeSelect));
		Assert.NotNull(game.Host.FindActive("ModeSelect(Clone)/Buttons/Default(Clone)/Play"));
		game.Tap("Default(Clone)/Play");
		// The mode and the slot launch take effect on the tap itself. The race does not: after 2 s
		// the state is still HangarMain, and the Start state has to arrive within the next 3 s,
		// which is up to 12 polling steps.
		Assert.Equal(GameMode.Default, game.Contexts.game.activeGameMode.value);
		Assert.Empty(game.Popups(PopupType.ModeSelect));
		Assert.True(game.Contexts.slot.selectedEntity.isLaunched);
		game.Host.Wait(2f);
		Assert.Equal(GameState.HangarMain, game.State);
		WaitFor(game, GameState.Start, 3f);
		Assert.NotNull(game.Host.FindActive("Game(Clone)/Energy"));
	}

	[Fact]
	public void ABossModeStartsAfterTheTimeCheckThenCoolsDownAndOffersTheSpeedUp() {
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Play");
		game.Tap("Boss(Clone)/Play");
		game.Host.Wait(0.5f);
		Assert.Equal(GameMode.Boss, game.Contexts.game.activeGameMode.value);
		// The unlock time is in server seconds. The allowed gap of 14395 to 14400 s is four hours
		// minus up to 5 s that may pass between setting the cooldown and reading it.
		long unlock = Services.sharedInstance.GameService.GetCooldownModeUnlockTime(GameMode.Boss);
		Assert.InRange(unlock - Services.sharedInstance.TimeValidationService.ServerTimestamp(), 4 * 3600 - 5, 4 * 3600);

		// Restart reloads the session, so the cooldown has to come from saved state. The Boss Play
		// button is then gone, and tapping its Timer opens the speed-up popup without making any
		// mode active.
		game.Restart();
		game.Tap("Buttons/Play");
		Assert.Null(game.Host.FindActive("Boss(Clone)/Play"));
		game.Tap("Boss(Clone)/Timer");
		game.Host.Wait(0.5f);
		Assert.Single(game.Popups(PopupType.ModeSelectSpeedUp));
		Assert.Contains("Price \"10\"", game.Host.Screen());
		Assert.False(game.Contexts.game.hasActiveGameMode);
	}

	[Fact]
	public void ADefaultRaceAgainstBotsRunsToTheResultWithPlaceCoinsAndRank() {
		using var game = GameSession.PastTutorial();
		// Balances are read before the race so the result can be compared with the reward for the
		// place.
		int coins = game.Contexts.meta.coinsEntity.integer.value, rank = game.Contexts.meta.rankEntity.integer.value;
		var announcers = new System.Collections.Generic.HashSet<AnnouncerType>();
		game.Tap("Buttons/Play");
		game.Tap("Default(Clone)/Play");
		// Announcer entities exist only briefly during the countdown, so they are collected on
		// every poll step. Superset then requires Three, Two and One to have been seen at some
		// point.
		WaitFor(game, GameState.Game, 60f, () => {
			foreach (var a in game.Contexts.ui.GetEntities(UiMatcher.Announcer)) announcers.Add(a.announcer.type);
		});
		Assert.Superset(new[] { AnnouncerType.Three, AnnouncerType.Two, AnnouncerType.One }.ToHashSet(), announcers);

		CarEntity[] cars = Cars(game);
		Assert.Equal(Data.Cars.carsCount, cars.Length);
		Assert.Equal("你", Player(game).name.value);
		string nicknames = Resources.Load<TextAsset>(Data.Assets.carNicknames[0]).text;
		Assert.All(cars.Where(c => !c.isPlayer), bot => {
			Assert.True(bot.hasBot);
			Assert.Contains(bot.name.value, nicknames);
		});

		Player(game).ReplaceCarHealth(1e6f, 1e6f); // the race runs to the finish whatever the bots' cards do
		// start is the leading car's x at the start, and lead is updated on every poll. energy
		// keeps the highest player energy seen. DefaultIfEmpty yields 0 on a step where no player
		// car matches.
		float start = cars.Max(c => c.position.value.x), lead = start, energy = 0f;
		bool botPlayed = false;
		WaitFor(game, GameState.Result, 60f, () => {
			// Becomes true once any card on cooldown belongs to a non-player handler, meaning a
			// bot has played a card.
			botPlayed |= game.Contexts.card.GetEntities(CardMatcher.CardCooldown).Any(c => !c.handler.value.isPlayer);
			lead = Cars(game).Max(c => c.position.value.x);
			energy = Mathf.Max(energy, Cars(game).Where(c => c.isPlayer).Select(c => c.carEnergy.amount).DefaultIfEmpty().Max());
		});
		Assert.True(botPlayed);
		// The leading car must have moved more than 100 units past its starting x.
		Assert.True(lead > start + 100f && energy > 0f);

		// The finish flag is set, and the single player Place entity gives the place used for both
		// rewards.
		Assert.True(game.Contexts.location.isFinishFlag);
		int place = PlayerPlace(game).place.value;
		// Expected coins are the coins before the race plus the reward for the place. For example,
		// 50 coins and a reward of 30 gives 80.
		Assert.Equal(coins + Services.sharedInstance.CurrencyService.GetCoinsForPlace(place, GameMode.Default), game.Contexts.meta.coinsEntity.integer.value);
		int league = Services.sharedInstance.RankService.GetLeagueForRank(rank);
		// The league comes from the rank before the race. Math.Max keeps the rank at 0 or above:
		// rank 3 with a delta of -5 expects 0.
		Assert.Equal(Math.Max(0, rank + Services.sharedInstance.RankService.GetRankDeltaForPlaceByLeague(league, place, GameMode.Default)),
			game.Contexts.meta.rankEntity.integer.value);
	}

	[Fact]
	public void PausingARaceLosesTheConnectionAndTheRace() {
		using var game = GameSession.PastTutorial();
		StartDefaultRace(game);
		// Pausing the host for 2 s mid-race is enough to produce the connection-lost popup with
		// that text. It also brings the Result state, a PlayerDestroyed result and last place,
		// which is carsCount.
		game.Host.Pause();
		game.Host.Wait(2f);
		game.Host.Resume();
		game.Host.Wait(0.5f);
		Assert.Equal("连接丢失", game.Popups(PopupType.ConnectionLost).Single().text.value);
		Assert.Equal(GameState.Result, game.State);
		Assert.Equal(RaceResultType.PlayerDestroyed, PlayerPlace(game).raceResult.type);
		Assert.Equal(Data.Cars.carsCount, PlayerPlace(game).place.value);
	}

	[Fact]
	public void TheInternetDecidesWhetherARaceAgainstBotsStartsAndGoesOn() {
		using var game = GameSession.PastTutorial();
		// Reachability is global state shared by every test, so finally restores it even when an
		// assert throws.
		try {
			Application.reachability = NetworkReachability.NotReachable;
			game.Tap("Buttons/Play");
			game.Tap("Default(Clone)/Play");
			// Without a network the tap opens a Message popup and no mode becomes active. The
			// later tap on Default Play needs no new Buttons/Play tap, because the mode buttons
			// are still there.
			Assert.Single(game.Popups(PopupType.Message));
			Assert.False(game.Contexts.game.hasActiveGameMode);

			Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			game.Tap("Default(Clone)/Play");
			WaitFor(game, GameState.Game);
			// Losing the network mid-race ends it within 0.5 s with a ConnectionLost popup and the
			// Result state.
			Application.reachability = NetworkReachability.NotReachable;
			game.Host.Wait(0.5f);
			Assert.Single(game.Popups(PopupType.ConnectionLost));
			Assert.Equal(GameState.Result, game.State);
		} finally {
			Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}
	}

	[Fact]
	public void ABlastDamagesTheCarsAroundAndAKilledCarIsPlacedLast() {
		using var game = GameSession.PastTutorial();
		StartDefaultRace(game);
		// Single throws unless exactly one bot drives a Hummer and that bot holds exactly one
		// SelfDestruction card.
		CarEntity bomber = Cars(game).Single(c => c.car.type == CarType.Hummer && !c.isPlayer);
		CardEntity card = game.Contexts.card.GetEntities(CardMatcher.Card).Single(c => c.handler.value == bomber && c.card.type == CardType.SelfDestruction);
		// near holds the other cars within 5 units of x of the bomber. far is any car more than 6
		// units away and may be null. Cars between 5 and 6 units are checked by neither.
		CarEntity[] near = Cars(game).Where(c => c != bomber && Mathf.Abs(c.position.value.x - bomber.position.value.x) <= 5f).ToArray();
		CarEntity far = Cars(game).FirstOrDefault(c => Mathf.Abs(c.position.value.x - bomber.position.value.x) > 6f);
		CarEntity victim = near[0];
		bool victimIsPlayer = victim.isPlayer;
		// At 1 health the first near car dies from the blast. Full energy lets TryUseCard pay for
		// the card.
		victim.ReplaceCarHealth(1f, victim.carHealth.max);
		bomber.ReplaceCarEnergy(Data.Cars.GetCarData(CarType.Hummer).Energy.max);
		Assert.True(Services.sharedInstance.CardService.TryUseCard(card));
		game.Host.Wait(2f);
		// near[0] is the victim, so only the remaining near cars must show lost health.
		Assert.All(near.Skip(1), c => Assert.True(c.carHealth.amount < c.carHealth.max));
		Assert.True(far == null || far.carHealth.amount == far.carHealth.max);
		// Exactly one Place entity should exist, the killed car's. It is last, and its result type
		// depends on whether the victim was the player.
		GameEntity place = game.Contexts.game.GetEntities(GameMatcher.Place).Single();
		Assert.Equal(Data.Cars.carsCount, place.place.value);
		Assert.Equal(victimIsPlayer ? RaceResultType.PlayerDestroyed : RaceResultType.AllBotsDestroyed, place.raceResult.type);
	}

	[Fact]
	public void ASecondRaceAfterTheResultRunsToItsOwnResult() {
		using var game = GameSession.PastTutorial();
		StartDefaultRace(game);
		WaitFor(game, GameState.Result);
		int coins = game.Contexts.meta.coinsEntity.integer.value;
		// The hangar is reached through the game service instead of a tap.
		Services.sharedInstance.GameService.SetGameStateWithSwitchPlane(GameState.HangarMain);
		WaitFor(game, GameState.HangarMain, 3f);
		game.Host.Wait(0.1f); // the controllers switch in the frame after the state's change
		// No motion Cell entities remain after the return, so the first race's track has been
		// cleared before the second one is built.
		Assert.Empty(game.Contexts.motion.GetEntities(MotionMatcher.Cell));
		game.Host.Wait(1f); // a person's tap comes after the hangar's touch block
		StartDefaultRace(game);
		// The second race again spawns the full carsCount of cars.
		Assert.Equal(Data.Cars.carsCount, Cars(game).Length);
		WaitFor(game, GameState.Result);
		// Coins above the first race's balance show that the second result also paid out.
		Assert.True(game.Contexts.meta.coinsEntity.integer.value > coins);
	}
}
