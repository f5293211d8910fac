/*
 * Plays pursuit and boss races to their results by setting health and damage on car entities
 * directly. Until polls in quarter-second steps up to a limit, tapping through any tutorial, then
 * asserts the condition. Play waits for the mode's tutorial-shown pref, so the race runs on
 * without interruptions. Pursuit checks cover waves from Data.Pursuit.waveDefs, score, stars,
 * stats, the rate popup and an analytics log line. Boss checks cover the level, unlocks, the
 * reward popup, failure records and retry costs.
 */
using System;
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

// Pursuit races against waves of cops, and boss races, to their result screens.
public class PursuitBossTests {
	static CarEntity[] Cars(GameSession game) =>
		game.Contexts.car.GetEntities(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Name).NoneOf(CarMatcher.Destroyed));
	static CarEntity Player(GameSession game) => Cars(game).Single(c => c.isPlayer);
	/// <summary>
	/// Cops are the live cars that carry a wave number.
	/// </summary>
	static CarEntity[] Cops(GameSession game) => Cars(game).Where(c => c.hasWaveNumber).ToArray();
	static GameEntity PlayerPlace(GameSession game) => game.Contexts.game.GetEntities(GameMatcher.Place).Single(p => p.isPlayer);
	static int Stars(GameSession game) => game.Contexts.proposal.pursuitStarsEntity.integer.value;
	static PursuitData.WaveDef[] Waves => Data.Pursuit.waveDefs;

	// Waits (at most seconds) until done, reading the mode's tutorial to its end as it comes.
	static void Until(GameSession game, Func<bool> done, float seconds = 60f) {
		// The limit counts simulated time, since t grows by 0.25 for each 0.25 s Wait; done is
		// checked before each step, and a last false fails the test.
		for (float t = 0; t < seconds && !done(); t += 0.25f) {
			game.Host.Wait(0.25f);
			if (game.Contexts.game.hasTutorial && game.Host.FindActive("Announcer(Clone)/Continue") != null) {
				game.Tap("Announcer(Clone)/Continue");
			}
		}
		Assert.True(done());
	}

	// Starts the mode from the hangar and plays until its tutorial (shown once) has been read.
	static void Play(GameSession game, string mode) {
		game.Tap("Buttons/Play");
		game.Tap(mode + "(Clone)/Play");
		// "Pursuit" gives K_PURSUIT_TUTORIAL_SHOWN.
		string tutorial = $"K_{mode.ToUpper()}_TUTORIAL_SHOWN";
		Until(game, () => game.State == GameState.Game && Services.sharedInstance.PrefsService.GetBool(tutorial, false)
			&& !game.Contexts.game.hasTutorial);
	}

	static void PlayPursuit(GameSession game) {
		Play(game, "Pursuit");
		Player(game).ReplaceCarHealth(1e6f, 1e6f); // only the test's own hits decide the race
		// Waits for the first wave's cops to spawn.
		Until(game, () => Cops(game).Length > 0);
	}

	[Fact]
	public void ClearingEveryWaveOfCopsWinsThePursuitWithAStarAWave() {
		using var game = GameSession.PastTutorial();
		// One short of the first rate show, so this win is expected to bring the popup.
		PlayerPrefs.SetInt("K_STATS_FirstPlaceRaceCount", Data.RateData.firstPlaceRaceCountForFirstShow - 1);
		game.Restart();
		PlayPursuit(game);
		PursuitEntity wave = game.Contexts.pursuit.waveEntity;
		CarEntity cop = Cops(game).Single();
		Assert.Equal(1, cop.waveNumber.value);
		Assert.StartsWith("COP 1", cop.name.value);
		cop.ReplaceCarDamage(1e6f);
		game.Host.Wait(0.1f);
		// The wave's only cop destroyed: its kill and the wave score, and the next wave at once.
		Assert.Equal(2, wave.waveNumber.value);
		// The score is wave 0's kill score plus its wave score. Resistance comes from wave 1's
		// definition, and the energy boost from place minus one (place 1 reads index 0).
		Assert.Equal(Waves[0].killScore + Waves[0].waveScore, wave.score.value);
		Assert.Equal(Waves[1].damageResist, Player(game).carDamageResistance.value);
		Assert.Equal(Data.Pursuit.energyBoostByPlace[Player(game).place.value - 1], Player(game).energyBoost.value);
		Until(game, () => Cops(game).Length == Waves[1].carsCount);

		// The second wave is outlasted: the race ends after its duration, finished, first place,
		// with one star per wave, also saved to prefs.
		Until(game, () => game.State == GameState.Result, Waves[1].duration + 5f);
		Assert.True(wave.isFinished);
		Assert.Equal(1, PlayerPlace(game).place.value);
		Assert.Equal(RaceResultType.AllBotsDestroyed, PlayerPlace(game).raceResult.type);
		Assert.Equal(Waves.Length, Stars(game));
		Assert.Equal(Waves.Length, PlayerPrefs.GetInt("K_PROPOSAL_PURSUIT_STARS_COUNT"));
		game.Tap("Pursuit(Clone)/Continue");
		// Continue leads back to the hangar, and no car keeps a wave number.
		Until(game, () => game.State == GameState.HangarMain && game.Host.FindActive("Hangar(Clone)") != null, 3f);
		game.Host.Wait(1f);
		Assert.Empty(game.Contexts.car.GetEntities(CarMatcher.WaveNumber));
		Assert.NotNull(game.Host.FindActive("RateUs(Clone)/Rate")); // the won pursuit is the first place the popup waits for
	}

	[Fact]
	public void ThePlayerDestroyedFailsThePursuitWithTheStarsOfTheWavesCleared() {
		using var game = GameSession.PastTutorial();
		PlayPursuit(game);
		PursuitEntity wave = game.Contexts.pursuit.waveEntity;
		CarEntity firstCop = Cops(game).Single();
		// A bot plan handled by the first cop, which must be disabled along with it.
		BotEntity plan = game.Contexts.bot.CreateEntity();
		plan.AddBotAction(CardType.Rocket, 1000f);
		plan.AddHandler(firstCop);
		// Running out wave 1's time adds only its wave score, with no kill score.
		Until(game, () => wave.waveNumber.value == 2, Waves[0].duration + 1f);
		Assert.Equal(Waves[0].waveScore, wave.score.value);
		// The cop of the wave that ran out of time drives off the screen and is gone, with its bot's plans.
		Assert.False(firstCop.hasWaveNumber);
		Until(game, () => !firstCop.isEnabled, 5f);
		Assert.False(plan.isEnabled);
		Player(game).ReplaceCarDamage(1e7f);
		Until(game, () => game.State == GameState.Result, 10f);
		Assert.True(wave.isFailed);
		Assert.Equal(RaceResultType.PlayerDestroyed, PlayerPlace(game).raceResult.type);
		Assert.Equal(0, PlayerPrefs.GetInt("K_STATS_FirstPlaceRaceCount")); // the one car's place 1 is no first place
		// One star for the single wave that ran out.
		Assert.Equal(1, Stars(game));
		Assert.NotNull(game.Host.FindActive("Pursuit(Clone)/Continue"));
	}

	[Fact]
	public void ACopDestroyedByThePlayersRocketIsCountedAndSentWithTheWave() {
		using var game = GameSession.PastTutorial();
		using var log = new LogLines();
		PlayPursuit(game);
		CarEntity cop = Cops(game).Single();
		// At 1 health the cop dies from any hit; after 2.5 s with 10 energy, tapping the first
		// game card is expected to fire the rocket that destroys it.
		cop.ReplaceCarHealth(1f, cop.carHealth.max);
		game.Host.Wait(2.5f);
		Player(game).ReplaceCarEnergy(10f);
		game.Tap("GameCard(Clone)#1");
		Until(game, () => !cop.isEnabled, 5f);
		Assert.Equal(1, PlayerPrefs.GetInt("K_STATS_CopsDestroyed"));
		Player(game).ReplaceCarDamage(1e7f);
		Until(game, () => game.State == GameState.Result, 10f);
		// The wave-2 analytics event reports the one kill.
		Assert.True(log.Has("[Firebase] event pursuit_wave_2 {bots_killed: 1, wave_result: 0}"));
	}

	[Fact]
	public void APursuitAddsNoStarsWhileTheStarsChestCoolsDown() {
		using var game = GameSession.PastTutorial();
		// A running timer on the offer keeps the finished pursuit from adding stars.
		game.Contexts.proposal.pursuitStarsEntity.AddTimeRemaining(1000f);
		PlayPursuit(game);
		Cops(game).Single().ReplaceCarDamage(1e6f);
		Until(game, () => game.State == GameState.Result, Waves[1].duration + 5f);
		Assert.True(game.Contexts.pursuit.waveEntity.isFinished);
		Assert.Equal(0, Stars(game));
	}

	[Fact]
	public void BeatingTheBossUnlocksItsCardsAndCarsRaisesTheBossLevelAndShowsTheReward() {
		using var game = GameSession.PastTutorial();
		Play(game, "Boss");
		// A boss race has two cars. The boss is named for level 1 and drives its shell's car type,
		// and the player takes the shell's damage resistance.
		Assert.Equal(2, Cars(game).Length);
		CarEntity boss = Cars(game).Single(c => !c.isPlayer);
		BossShellData shell = Data.Bot.GetBossData(1).BossShellData;
		Assert.Equal("头目 LVL 1", boss.name.value);
		Assert.Equal(shell.carType, boss.car.type);
		Assert.Equal(shell.playerDamageResistance, Player(game).carDamageResistance.value);
		Assert.False(Data.Cards.GetCardData(CardType.AtomicRocket).IsUnlockedByBoss);
		boss.ReplaceCarDamage(1e6f);
		Until(game, () => game.State == GameState.Result, 10f);

		Assert.Equal(1, PlayerPlace(game).place.value);
		// The win raises the boss level to 2, unlocks the AtomicRocket card and the Beetle car,
		// and clears the boss cooldown.
		Assert.Equal(2, Data.Bot.CurrentBossLevel);
		Assert.True(Data.Cards.GetCardData(CardType.AtomicRocket).IsUnlockedByBoss);
		Assert.True(Data.Cars.GetCarData(CarType.Beetle).IsUnlockedByBoss);
		Assert.Equal(0, Services.sharedInstance.GameService.GetCooldownModeUnlockTime(GameMode.Boss));
		Assert.NotNull(game.Host.FindActive("BossResult(Clone)"));
		Until(game, () => game.Popups(PopupType.BossReward).Length == 1, 10f);
		game.Host.Wait(0.1f);
		Assert.Contains("\"Atomic Rocket\"", game.Host.Screen());
		Assert.NotNull(game.Host.FindActive("BossReward(Clone)/Cars/BossRewardCellCar(Clone)"));
		// Beetle is the only car bound to the reward popup.
		Assert.Equal("Beetle", game.Contexts.car.GetEntities(CarMatcher.AllOf(CarMatcher.CarType, CarMatcher.UiHandler)).Single().carType.value.ToString());
	}

	[Fact]
	public void ACarPastTheFinishLineTakesNoDamageSoTheBossRaceHasOneResult() {
		using var game = GameSession.PastTutorial();
		Play(game, "Boss");
		// Near-endless health makes the race end at the finish line; damage after finishing
		// neither destroys the player nor adds a second place.
		foreach (CarEntity car in Cars(game)) car.ReplaceCarHealth(1e6f, 1e6f);
		CarEntity player = Player(game);
		Until(game, () => game.State == GameState.Result, 60f);
		Assert.True(player.isFinished);
		player.ReplaceCarDamage(1e7f);
		game.Host.Wait(1f);
		Assert.True(player.isEnabled && !player.isDestroyed);
		Assert.Single(game.Contexts.game.GetEntities(GameMatcher.Place), p => p.isPlayer);
	}

	[Fact]
	public void TheNextBossIsTheCurrentLevelsAndABossWithNothingToUnlockLeadsBackToTheHangarWithTheBossOpen() {
		using var game = GameSession.PastTutorial();
		// Level 2 has nothing to unlock, so no BossReward shows; the level moves to 3 and the boss
		// can be played at once.
		Data.Bot.CurrentBossLevel = 2;
		Play(game, "Boss");
		CarEntity boss = Cars(game).Single(c => !c.isPlayer);
		Assert.Equal("头目 LVL 2", boss.name.value);
		Assert.Equal(Data.Bot.GetBossData(2).BossShellData.carType, boss.car.type);
		boss.ReplaceCarDamage(1e6f);
		Until(game, () => game.State == GameState.HangarMain && game.Popups(PopupType.SwitchPlane).Length == 0, 20f);
		Assert.Equal(3, Data.Bot.CurrentBossLevel);
		Assert.Empty(game.Popups(PopupType.BossReward));
		game.Tap("Buttons/Play");
		Assert.NotNull(game.Host.FindActive("Boss(Clone)/Play"));
	}

	[Fact]
	public void ALostBossRaceRecordsTheFailureAndARetryCostsTenGemsOrAVideo() {
		using var game = GameSession.PastTutorial();
		var gameService = Services.sharedInstance.GameService;
		Play(game, "Boss");
		// A loss leaves place 2 and the level at 1, records failed level 1 with a time within 5 s
		// of server time, and counts one try.
		Player(game).ReplaceCarDamage(1e7f);
		Until(game, () => game.State == GameState.Result, 10f);
		Assert.Equal(2, PlayerPlace(game).place.value);
		Assert.Equal(1, Data.Bot.CurrentBossLevel);
		Assert.Equal(1, gameService.FailedBossLevel);
		long failedAt = gameService.FailedBossTimestamp;
		Assert.InRange(Services.sharedInstance.TimeValidationService.ServerTimestamp() - failedAt, 0, 5);
		Assert.Equal(1, gameService.TryCountForBossLevel(1));
		Assert.False(Data.Cards.GetCardData(CardType.AtomicRocket).IsUnlockedByBoss);
		Until(game, () => game.State == GameState.HangarMain && game.Popups(PopupType.SwitchPlane).Length == 0, 20f);
		Assert.Empty(game.Popups(PopupType.BossReward));

		game.Tap("Buttons/Play");
		game.Tap("Boss(Clone)/Timer");
		game.Host.Wait(0.5f);
		Assert.Single(game.Popups(PopupType.ModeSelectSpeedUp));
		game.Tap("ModeSelectSpeedUp(Clone)/Ads");
		// Ads yields the no-video message, and Gems with too few gems opens MiniBankGems without
		// starting a mode.
		Assert.Equal("No video available", game.Popups(PopupType.Message).Single().text.value);
		game.Tap("ModeSelectSpeedUp(Clone)/Gems");
		Assert.Single(game.Popups(PopupType.MiniBankGems));
		Assert.False(game.Contexts.game.hasActiveGameMode);

		// With 12 gems the retry costs 10, leaving 2, and sets Boss as the active mode.
		game.Contexts.meta.gemsEntity.ReplaceInteger(12);
		game.Tap("ModeSelectSpeedUp(Clone)/Gems");
		Assert.Equal(2, game.Contexts.meta.gemsEntity.integer.value);
		Assert.Equal(GameMode.Boss, game.Contexts.game.activeGameMode.value);
		Until(game, () => game.State == GameState.Game);
		// A second loss at the level keeps the first failure's time.
		Player(game).ReplaceCarDamage(1e7f);
		Until(game, () => game.State == GameState.Result, 10f);
		Assert.Equal(failedAt, gameService.FailedBossTimestamp);
	}
}
