/*
 * These tests cover the meta services: sound, session stats and analytics, the tutorial,
 * server-time checks, hangar badges, local notifications, settings and the rate-us popup.
 * Meta.WaitFor steps simulated time until a condition holds, and Meta.Source reaches a sound
 * entity's AudioSource. LogLines records Unity log messages, so effects that only show up as
 * logged text can be asserted. Most tests write prefs or services first and then call Restart so
 * the values are read the way a real start reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

// Tutorial, time validation, badges, local notifications, settings, rate-us, sound, stats and analytics.
static class Meta {
	/// <summary>
	/// Advances 0.25 seconds per step until done holds or the limit passes. The default 60 seconds
	/// allows at most 240 steps, and the final assert turns a timeout into a failure.
	/// </summary>
	public static void WaitFor(GameSession game, Func<bool> done, float seconds = 60f) {
		for (float t = 0; t < seconds && !done(); t += 0.25f) game.Host.Wait(0.25f);
		Assert.True(done());
	}

	/// <summary>
	/// Casts the sound's view to MonoBehaviour to fetch its AudioSource, so it only works for views
	/// that are MonoBehaviours.
	/// </summary>
	public static AudioSource Source(SoundEntity sound) => ((MonoBehaviour)sound.view.value).GetComponent<AudioSource>();
}

// The lines that the game logs (the analytics and notification stand-ins log what they are sent).
sealed class LogLines : IDisposable {
	/// <summary>
	/// Lines are kept in arrival order, and tests clear them between phases so that later checks
	/// only see new messages.
	/// </summary>
	public readonly List<string> Lines = new List<string>();
	/// <summary>
	/// Subscribes on construction, so a LogLines created before the session also sees what the
	/// start logs. Dispose unsubscribes.
	/// </summary>
	public LogLines() => Application.logMessageReceived += Add;
	void Add(string text, string stack, LogType type) => Lines.Add(text);
	/// <summary>
	/// Matches substrings, so a part can omit the prefix or the trailing text of a line.
	/// </summary>
	public bool Has(string part) => Lines.Any(l => l.Contains(part));
	public void Dispose() => Application.logMessageReceived -= Add;
}

public class SoundTests {
	/// <summary>
	/// Filters by asset name, so the result is empty once a sound's entity is gone.
	/// </summary>
	static SoundEntity[] Sounds(GameSession game, string path) =>
		game.Contexts.sound.GetEntities(SoundMatcher.Asset).Where(s => s.asset.name == path).ToArray();

	[Fact]
	public void TheHangarMusicLoopsAndTheSettingsAndTheGroupMuteIt() {
		using var game = GameSession.PastTutorial();
		SoundEntity music = game.Contexts.sound.soundMusicEntity;
		Assert.Equal("Music/background_music_hangar", music.asset.name);
		AudioSource source = Meta.Source(music);
		Assert.True(source.isPlaying && source.loop && !source.mute);

		// Each toggle needs a short wait for systems to apply it. Turning sounds off leaves music
		// unmuted, turning music off mutes it, and the Music category mute also mutes it even
		// while music is on.
		game.Contexts.meta.ReplaceSounds(false);
		game.Host.Wait(0.1f);
		Assert.False(source.mute);
		game.Contexts.meta.ReplaceMusic(false);
		game.Host.Wait(0.1f);
		Assert.True(source.mute);
		game.Contexts.meta.ReplaceMusic(true);
		Services.sharedInstance.SoundService.MuteSoundsCategory(SoundCategoryType.Music, true);
		game.Host.Wait(0.1f);
		Assert.True(source.mute);
		Services.sharedInstance.SoundService.MuteSoundsCategory(SoundCategoryType.Music, false);
		game.Host.Wait(0.1f);
		Assert.False(source.mute);
	}

	[Fact]
	public void ASoundPlaysAfterItsDelayAndGoesWhenItEnds() {
		// Not PastTutorial, because the tutorial announcer's voice exists only on a first start.
		using var game = new GameSession(); // the tutorial's announcer speaks on the first start
		SoundEntity voice = Sounds(game, "Sfx/character_tutorial_blabla_1").Single();
		AudioSource source = Meta.Source(voice);
		Assert.True(source.isPlaying);
		// The clip lasts 1.5 seconds. After a wait of that length the sound entity is gone and its
		// object is deactivated.
		Assert.Equal(1.5f, source.clip.length);
		game.Host.Wait(1.5f);
		Assert.Empty(Sounds(game, "Sfx/character_tutorial_blabla_1"));
		Assert.False(source.gameObject.activeSelf);
	}

	[Fact]
	public void TheRaceMusicTakesOverAndFadesOutAtTheFinish() {
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Play");
		game.Tap("Default(Clone)/Play");
		Meta.WaitFor(game, () => game.State == GameState.Game);
		SoundEntity music = game.Contexts.sound.soundMusicEntity;
		Assert.Equal("Music/background_music_ingame", music.asset.name);
		Assert.Empty(Sounds(game, "Music/background_music_hangar"));
		Meta.WaitFor(game, () => game.State == GameState.Result);
		// 2.5 seconds after the finish the music volume is 0 and no volume changer entities
		// remain, so the fade has ended and been removed.
		game.Host.Wait(2.5f);
		Assert.Equal(0f, Meta.Source(music).volume);
		Assert.Empty(game.Contexts.sound.GetEntities(SoundMatcher.SoundVolumeChanger));
		Services.sharedInstance.GameService.SetGameStateWithSwitchPlane(GameState.HangarMain);
		// The return to the hangar is allowed up to 3 seconds, and the hangar music comes back
		// playing.
		Meta.WaitFor(game, () => game.State == GameState.HangarMain, 3f);
		game.Host.Wait(0.1f);
		Assert.Equal("Music/background_music_hangar", game.Contexts.sound.soundMusicEntity.asset.name);
		Assert.True(Meta.Source(game.Contexts.sound.soundMusicEntity).isPlaying);
	}
}

public class StatsAnalyticsTests {
	[Fact]
	public void SessionsAndPlayTimeAreCountedAcrossStarts() {
		using var game = new GameSession();
		// The first start counts as session 1.
		Assert.Equal(1, game.Contexts.stats.sessionsCountEntity.integer.value);
		game.Host.Wait(5f);
		// Pausing saves the play time, so after the restart the total includes the 5 waited
		// seconds. The check uses a range rather than an exact value.
		game.Host.Pause(); // sent to the background: the play time is saved
		game.Restart();
		Assert.Equal(2, game.Contexts.stats.sessionsCountEntity.integer.value);
		Assert.InRange(Services.sharedInstance.StatsService.TotalGameSeconds, 6, 8);
	}

	[Fact]
	public void TheEventsThatTheGameCreatesReachTheAnalyticsStandIns() {
		using var log = new LogLines();
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Settings");
		// The event is logged right away, and the group is already empty: event entities are
		// consumed in the same step that creates them.
		Assert.True(log.Has("[Firebase] event settings_open"));
		Assert.Empty(game.Contexts.analytics.GetEntities(AnalyticsMatcher.FirebaseEvent));
		Assert.False(log.Has("[Firebase] event appsflyer_id_did_fetch"));
		// This fetch event only shows up after waiting. After a restart and the same wait it is
		// not logged again, so it is sent once across starts.
		game.Host.Wait(10f);
		Assert.True(log.Has("[Firebase] event appsflyer_id_did_fetch"));
		Assert.Empty(game.Contexts.analytics.GetEntities());
		log.Lines.Clear();
		game.Restart();
		game.Host.Wait(10f);
		Assert.False(log.Has("appsflyer_id_did_fetch"));
	}
}

public class TutorialTests {
	[Fact]
	public void TheFirstStartPlaysTheTutorialRaceAndASecondStartSkipsIt() {
		using var game = new GameSession();
		GameContext context = game.Contexts.game;
		// The first start opens at the Announcer step, and two Continue taps move the tutorial to
		// UseCard.
		Assert.Equal(TutorialStepType.Announcer, context.tutorial.type);
		Assert.Contains("Welcome, racer!", game.Host.Screen());
		game.Tap("Announcer(Clone)/Continue");
		game.Tap("Announcer(Clone)/Continue");
		Assert.Equal(TutorialStepType.UseCard, context.tutorial.type);
		game.Host.Wait(0.1f);
		Assert.Null(game.Host.FindActive("Announcer(Clone)"));

		game.Tap("Buttons/Play");
		Meta.WaitFor(game, () => game.State == GameState.Game);
		// The number of named cars matches the FirstRace scenario's carsCount.
		Assert.Equal(Resources.Load<ScenarioDef>("Scenarios/FirstRace").carsCount, game.Contexts.car.GetEntities(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Name)).Length);
		CarEntity player = game.Contexts.car.GetEntities(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Player)).Single();
		CardEntity[] cards = game.Contexts.card.GetEntities(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.Handler)).Where(c => c.handler.value == player).ToArray();
		// Energy is set to the car's maximum so that energy cannot be what blocks a card. During
		// the tutorial only the Rocket card is then usable.
		player.ReplaceCarEnergy(Data.Cars.GetCarData(player.car.type).Energy.max);
		game.Host.Wait(0.1f);
		Assert.All(cards, c => Assert.Equal(c.card.type == CardType.Rocket, Services.sharedInstance.CardService.CanUseCard(c)));
		// Tapping the first card ends the tutorial and saves index 1. After that, cards other than
		// Rocket become usable.
		game.Tap("GameCard(Clone)#1");
		game.Host.Wait(0.1f);
		Assert.False(context.hasTutorial);
		Assert.Equal(1, PlayerPrefs.GetInt("K_TUTORIAL_INDEX", 0));
		Assert.Contains(cards, c => c.card.type != CardType.Rocket && Services.sharedInstance.CardService.CanUseCard(c));

		Meta.WaitFor(game, () => game.State == GameState.Result);
		Assert.Equal(1, game.Contexts.stats.countRaceEntity.integer.value);
		Services.sharedInstance.GameService.SetGameStateWithSwitchPlane(GameState.HangarMain);
		Meta.WaitFor(game, () => game.State == GameState.HangarMain, 3f);
		game.Host.Wait(0.5f);
		Assert.False(context.hasTutorial);
		Assert.NotEmpty(game.Contexts.mission.GetEntities(MissionMatcher.Button));

		game.Restart();
		Assert.False(context.hasTutorial);
		game.Tap("Buttons/Play");
		// On the second start Play opens the mode-select popup instead of the tutorial race.
		Assert.Single(game.Popups(PopupType.ModeSelect));
	}

	[Fact]
	public void TheTutorialSurvivesALeaveOfTheHangarAndGoesOnWhereItWas() {
		using var game = new GameSession();
		game.Tap("Announcer(Clone)/Continue");
		game.Tap("Announcer(Clone)/Continue");
		// The Cars button is hidden in the tutorial, so the taps leave the game in HangarMain with
		// the UseCard step kept. That step is not saved, so a restart goes back to Announcer.
		game.Tap("Buttons/Cars"); // the tutorial hides the buttons that lead out of the hangar
		game.Host.Wait(0.5f);
		game.Tap("Buttons/Main");
		game.Host.Wait(0.5f);
		Assert.Equal(GameState.HangarMain, game.State);
		Assert.Single(game.Contexts.game.GetEntities(GameMatcher.Tutorial));
		Assert.Equal(TutorialStepType.UseCard, game.Contexts.game.tutorial.type);
		game.Restart();
		Assert.Equal(TutorialStepType.Announcer, game.Contexts.game.tutorial.type);
	}
}

public class TimeValidationTests {
	[Fact]
	public void ACooldownModeStartsOnTheServersClockAndNotWithoutIt() {
		using var game = GameSession.PastTutorial();
		GameEntity boss = game.Contexts.game.GetEntities(GameMatcher.GameMode).Single(m => m.gameMode.value == GameMode.Boss);
		try {
			// With the offset set to "none" the mode does not start: a message popup opens and the
			// boss entity gets no time-validation components.
			Environment.SetEnvironmentVariable("TIME_SERVER_OFFSET", "none");
			game.Tap("Buttons/Play");
			game.Tap("Boss(Clone)/Play");
			Assert.Single(game.Popups(PopupType.Message));
			Assert.False(game.Contexts.game.hasActiveGameMode);
			Assert.False(boss.isTimeValidationRequested || boss.hasTimeValidationStatus || boss.hasTimeRemaining);

			Environment.SetEnvironmentVariable("TIME_SERVER_OFFSET", "3600");
			game.Tap("Boss(Clone)/Play");
			Assert.Equal(GameMode.Boss, game.Contexts.game.activeGameMode.value);
			long unlock = Services.sharedInstance.GameService.GetCooldownModeUnlockTime(GameMode.Boss);
			long cooldown = Services.sharedInstance.GameService.GetModeCooldown(GameMode.Boss);
			// With a 3600-second offset the unlock time is later than local now plus the cooldown
			// by that hour. The check allows up to five seconds less, because time passes between
			// the two reads.
			Assert.InRange(unlock - Services.sharedInstance.TimeService.Timestamp() - cooldown, 3595, 3600);
		} finally {
			// Cleared in finally so the offset does not reach other tests.
			Environment.SetEnvironmentVariable("TIME_SERVER_OFFSET", null);
		}
	}
}

public class GameNotificationTests {
	static string Badge(GameSession game, string button) {
		GameObject count = game.Host.FindActive("Hangar(Clone)/Buttons/" + button + "/Alert/Count");
		// Null means the count object is not active, which is different from a count of "0".
		return count == null ? null : count.GetComponent<TMPro.TMP_Text>().text;
	}

	[Fact]
	public void TheHangarBadgesCountTheNewCarsAndTheUnclaimedLeagueRewards() {
		using var game = new GameSession();
		Data.Shells.Storage.AddShells(new Shell(CarType.Hummer, RarityType.Common, 1, new List<CardType> { CardType.Mine }) { id = "hummer_1" },
			new Shell(CarType.Beetle, RarityType.Common, 1, new List<CardType> { CardType.Roll }) { id = "beetle_1" });
		PlayerPrefs.SetInt("K_TUTORIAL_INDEX", 1);
		PlayerPrefs.SetInt("K_RANK", 30);
		game.Restart();
		Assert.Equal("1", Badge(game, "Cars"));
		// At rank 30 more than one reward is reached but unclaimed, and the League badge shows
		// that count.
		int rewards = Data.Rank.AchievedNotClaimedRewardsCount;
		Assert.True(rewards > 1);
		Assert.Equal(rewards.ToString(), Badge(game, "League"));
		Assert.Equal("5", Badge(game, "Shop")); // free coins, gems and chest, a free and a video card: counted before the shop opens

		game.Tap("Buttons/League");
		game.Host.Wait(0.5f);
		// Claiming one reward and going back to the hangar lowers the League badge by one.
		game.Tap("Currency(Clone)/Active/Claim");
		game.Host.Wait(0.5f);
		game.Tap("League(Clone)/Buttons/Main");
		game.Host.Wait(0.5f);
		Assert.Equal((rewards - 1).ToString(), Badge(game, "League"));
	}
}

public class LocalNotificationTests {
	/// <summary>
	/// Keeps only the notification lines, in the order they were logged.
	/// </summary>
	static string[] Notifications(LogLines log) => log.Lines.Where(l => l.StartsWith("[Notifications]")).ToArray();

	[Fact]
	public void AnUnlockingChestSchedulesItsNotificationAndTheSettingStopsThemAll() {
		using var log = new LogLines();
		using var game = GameSession.PastTutorial();
		Services.sharedInstance.ChestsService.AddChestToPlayer(Data.Chests.firstRacesChestGivers[0], false);
		// The chest is added and then the game restarts, so the hangar loads it as an opening
		// chest.
		game.Restart();
		MetaEntity chest = game.Contexts.meta.GetEntities(MetaMatcher.AllOf(MetaMatcher.OpeningChest, MetaMatcher.ChestHangarState)).Single();
		log.Lines.Clear();
		// After the wait the chest has its remaining time and exactly one schedule #1 line that
		// carries the chest message.
		chest.isTimeValidationRequested = true; // as a tap on the chest asks to unlock it
		game.Host.Wait(0.1f);
		Assert.Equal(ChestSerialized.State.TimeRemaining, chest.chestHangarState.state);
		string scheduled = Notifications(log).Single(l => l.StartsWith("[Notifications] schedule #1 "));
		Assert.Contains(Data.NotificationsData.messages[LocalNotificationType.Chest][0], scheduled);
		// Splits the line on spaces and parses the fifth token, without its trailing colon, as the
		// delay. The delay must be at least the remaining time minus one second.
		TimeSpan delay = TimeSpan.Parse(scheduled.Split(' ')[4].TrimEnd(':'));
		Assert.True(delay.TotalSeconds >= chest.timeRemaining.value - 1);

		log.Lines.Clear();
		game.Contexts.meta.ReplaceNotification(false);
		game.Host.Wait(0.1f);
		// Turning notifications off logs only a cancel-all line. The setting survives the restart,
		// so a pause and resume schedule nothing.
		Assert.Equal(new[] { "[Notifications] cancel all" }, Notifications(log));
		game.Restart();
		log.Lines.Clear();
		game.Host.Pause();
		game.Host.Resume();
		Assert.Empty(Notifications(log));
		Assert.False(game.Contexts.meta.notification.isSelected);
	}

	[Fact]
	public void NoChestReminderOnceTheChestIsDueAfterALongPause() {
		using var log = new LogLines();
		using var game = GameSession.PastTutorial();
		Services.sharedInstance.ChestsService.AddChestToPlayer(Data.Chests.firstRacesChestGivers[0], false);
		game.Restart();
		game.Tap("Chests/Chest(Clone)");
		game.Host.Wait(0.1f);
		Assert.Contains(Notifications(log), l => l.StartsWith("[Notifications] schedule #1 "));
		game.Host.Pause();
		// A 5400-second pause runs past the chest's unlock, so resuming schedules no new chest
		// reminder.
		game.Host.Wait(5400);
		log.Lines.Clear();
		game.Host.Resume();
		game.Host.Wait(0.1f);
		Assert.DoesNotContain(Notifications(log), l => l.StartsWith("[Notifications] schedule #1 "));
	}
}

public class SettingsTests {
	[Fact]
	public void TheTogglesAreSavedAndApplyAfterARestart() {
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Settings");
		Assert.Single(game.Popups(PopupType.Settings));
		MetaContext meta = game.Contexts.meta;
		// All four toggles start on. Three taps turn off sounds, music and vibration.
		Assert.True(meta.sounds.isSelected && meta.music.isSelected && meta.vibration.isSelected && meta.notification.isSelected);
		game.Tap("Settings(Clone)/Sounds");
		game.Tap("Settings(Clone)/Music");
		game.Tap("Settings(Clone)/Vibration");
		game.Host.Wait(0.1f);

		game.Restart();
		meta = game.Contexts.meta;
		// The three toggles are still off after the restart while notifications stay on. The music
		// source is muted and a vibration request creates no entity.
		Assert.False(meta.sounds.isSelected || meta.music.isSelected || meta.vibration.isSelected);
		Assert.True(meta.notification.isSelected);
		Assert.True(Meta.Source(game.Contexts.sound.soundMusicEntity).mute);
		Services.sharedInstance.VibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
		Assert.Empty(game.Contexts.vibration.GetEntities());
	}
}

public class RateUsTests {
	// Opened as the game opens it: back in the hangar from the first place that the rate data sets.
	static UiEntity Open(GameSession game) {
		// Sets the count one short of the first show, so a single won race reaches it.
		PlayerPrefs.SetInt("K_STATS_FirstPlaceRaceCount", Data.RateData.firstPlaceRaceCountForFirstShow - 1);
		game.Restart();
		PopupTests.DefaultRace(game, true);
		return game.Popups(PopupType.RateUs).Single();
	}

	[Fact]
	public void RateOpensTheStorePageOnlineAndIsRemembered() {
		using var log = new LogLines();
		using var game = GameSession.PastTutorial();
		UiEntity popup = Open(game);
		try {
			// Offline, Rate only opens a message popup. The app is not marked rated and the popup
			// stays.
			Application.reachability = NetworkReachability.NotReachable;
			game.Tap("RateUs(Clone)/Rate");
			Assert.Single(game.Popups(PopupType.Message));
			Assert.False(Services.sharedInstance.PrefsService.GetBool("K_APP_RATED", false) || popup.isDestroyed);
		} finally {
			// Restored in finally so the other taps and tests run online.
			Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}
		// Online, the popup closes, K_APP_RATED is saved, the store page open is logged and a
		// rate_us event is sent.
		game.Tap("RateUs(Clone)/Rate");
		Assert.True(popup.isDestroyed || !popup.isEnabled);
		Assert.True(Services.sharedInstance.PrefsService.GetBool("K_APP_RATED", false));
		Assert.True(log.Has("Application.OpenURL: market://details?id=com.veltano.racemasters"));
		Assert.True(log.Has("[Firebase] event rate_us"));

		// Rated: the popup does not come again.
		PlayerPrefs.SetInt("K_STATS_FirstPlaceRaceCount", Data.RateData.firstPlaceRaceCountForFirstShow + Data.RateData.firstPlaceRaceCountForShow - 1);
		// The count is one short of the next show, so the race below would reach it. Because
		// K_APP_RATED is set, no popup appears.
		game.Restart();
		PopupTests.DefaultRace(game, true);
		Assert.Empty(game.Popups(PopupType.RateUs));
	}
}
