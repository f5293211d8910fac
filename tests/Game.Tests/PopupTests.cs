/*
 * Drives hangar popups through taps: closing each with its Close button, message texts with the
 * network off or after a pause, the settings toggles and the music source, and the locked-mode
 * popup leading into a tutorial. It also covers the boss reward popup and the rate-us popup's race
 * counts. Race starts a mode and taps through any announcer until play begins. DefaultRace is
 * internal and reused elsewhere; it decides a race by heavy damage, taps whichever result button
 * appears and waits for a clear hangar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

// Closing the popups, their message text, the settings toggles and the rate-us popup.
public class PopupTests {
	/// <summary>
	/// Live cars are those with Car and Name and without Destroyed, so wrecks drop out of every
	/// later query.
	/// </summary>
	static CarEntity[] Cars(GameSession game) =>
		game.Contexts.car.GetEntities(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Name).NoneOf(CarMatcher.Destroyed));

	// Taps a popup's Close and checks that the popup and its view are gone.
	static void Close(GameSession game, PopupType type, string popup) {
		// After the short wait both the popup entity of that type and its active object must be
		// gone.
		game.Tap(popup + "(Clone)/Close");
		game.Host.Wait(0.1f);
		Assert.Empty(game.Popups(type));
		Assert.Null(game.Host.FindActive(popup + "(Clone)"));
	}

	// Starts the mode from the hangar and waits for the race, reading the mode's tutorial as it comes.
	static void Race(GameSession game, string mode) {
		game.Tap("Buttons/Play");
		game.Tap(mode + "(Clone)/Play");
		// Each poll taps the announcer's Continue when it is there, so a mode's tutorial cannot
		// stall the wait for play to start.
		Meta.WaitFor(game, () => {
			if (game.Host.FindActive("Announcer(Clone)/Continue") != null) game.Tap("Announcer(Clone)/Continue");
			return game.State == GameState.Game && !game.Contexts.game.hasTutorial;
		});
	}

	// A default race won (every bot destroyed) or lost (the player's car destroyed), then back to the hangar as the
	// result screen offers it.
	internal static void DefaultRace(GameSession game, bool win) {
		Race(game, "Default");
		// Damage lands on every car whose isPlayer differs from win: with win true that is every
		// bot, with false only the player.
		foreach (CarEntity car in Cars(game).Where(c => c.isPlayer != win)) car.ReplaceCarDamage(1e7f);
		Meta.WaitFor(game, () => game.State == GameState.Result);
		// The result screen offers one of these three buttons depending on the outcome; the wait
		// allows up to 10 s for any, then the first present one is tapped.
		string[] buttons = { "Result(Clone)/Right/Claim", "Result(Clone)/Right/Skip", "Result(Clone)/TapToContinue" };
		Meta.WaitFor(game, () => buttons.Any(b => game.Host.FindActive(b) != null), 10f);
		game.Tap(buttons.First(b => game.Host.FindActive(b) != null));
		// Also waits out SwitchPlane, so the next race starts from a hangar with no popup in the
		// way.
		Meta.WaitFor(game, () => game.State == GameState.HangarMain && game.Popups(PopupType.SwitchPlane).Length == 0, 5f);
	}

	[Fact]
	public void TheHangarsPopupsCloseWithTheirCloseButton() {
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Settings");
		Close(game, PopupType.Settings, "Settings");

		game.Tap("Buttons/Cards");
		game.Host.Wait(0.5f);
		game.Tap("Card(Clone)/Info");
		// The card popup sits under LateUiRoot, so its Close path carries that prefix.
		Close(game, PopupType.Card, "LateUiRoot/Card");
		game.Tap("Buttons/Main");

		game.Tap("Buttons/Play");
		game.Tap("Boss(Clone)/Play");
		game.Restart(); // the boss mode cools down
		game.Tap("Buttons/Play");
		// After the restart the cooling boss shows a Timer that opens the speed-up popup.
		game.Tap("Boss(Clone)/Timer");
		game.Host.Wait(0.5f);
		game.Tap("ModeSelectSpeedUp(Clone)/Ads");
		// With no video available, Ads opens a Message popup with that text.
		Assert.Contains("Text \"No video available\"", game.Host.Screen());
		Close(game, PopupType.Message, "Message");
		game.Tap("ModeSelectSpeedUp(Clone)/Gems");
		Close(game, PopupType.MiniBankGems, "MiniBankGems");
		// The popups close top-down, Message and MiniBankGems before the speed-up one, leaving
		// only mode select open.
		Close(game, PopupType.ModeSelectSpeedUp, "ModeSelectSpeedUp");
		Assert.Single(game.Popups(PopupType.ModeSelect));
	}

	[Fact]
	public void TheMessagePopupsShowTheirText() {
		using var game = GameSession.PastTutorial();
		try {
			Application.reachability = NetworkReachability.NotReachable;
			game.Tap("Buttons/Play");
			game.Tap("Default(Clone)/Play");
			// With no network, Play opens a Message with this text instead of starting the race.
			Assert.Contains("Message(Clone)\n    Text \"请稍后再试\"", game.Host.Screen());
			Close(game, PopupType.Message, "Message");
		} finally {
			Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		game.Tap("Default(Clone)/Play");
		Meta.WaitFor(game, () => game.State == GameState.Game);
		// Pausing for 2 s mid-race and resuming raises ConnectionLost, which reuses the Message
		// prefab, so Close takes the Message path.
		game.Host.Pause();
		game.Host.Wait(2f);
		game.Host.Resume();
		game.Host.Wait(0.5f);
		Assert.Single(game.Popups(PopupType.ConnectionLost));
		Assert.Contains("Text \"连接丢失\"", game.Host.Screen());
		Close(game, PopupType.ConnectionLost, "Message");
	}

	[Fact]
	public void ClosingTheLockedModePopupStartsTheDustingTutorial() {
		using var game = new GameSession();
		// Two common shells with zero capacity and tutorial index 1 make Play open
		// ModeSelectLocked after the restart.
		Data.Shells.Storage.AddShells(new Shell(CarType.Hummer, RarityType.Common, 1, new List<CardType> { CardType.Mine }) { id = "hummer_1" },
			new Shell(CarType.Beetle, RarityType.Common, 1, new List<CardType> { CardType.Roll }) { id = "beetle_1" });
		Data.Shells.Storage.ShellsCapacity = 0;
		PlayerPrefs.SetInt("K_TUTORIAL_INDEX", 1);
		game.Restart();
		game.Tap("Buttons/Play");
		Assert.Single(game.Popups(PopupType.ModeSelectLocked));
		// The announcer tutorial must be read to its end before the locked popup is closed.
		Meta.WaitFor(game, () => {
			if (game.Host.FindActive("Announcer(Clone)/Continue") != null) game.Tap("Announcer(Clone)/Continue");
			return !game.Contexts.game.hasTutorial;
		}, 5f);
		Close(game, PopupType.ModeSelectLocked, "ModeSelectLocked");
		// Closing the popup starts the ShellDusting tutorial at its first step.
		Assert.Equal(Data.Tutorial.GetFirstStepInfo(TutorialType.ShellDusting).speech, game.Contexts.game.tutorialEntity.tutorialInfo.value.speech);
	}

	[Fact]
	public void ABossWinGoesOnToTheHangarWhenItsRewardPopupCloses() {
		using var game = GameSession.PastTutorial();
		Race(game, "Boss");
		// In a boss race the only non-player car is the boss.
		Cars(game).Single(c => !c.isPlayer).ReplaceCarDamage(1e7f);
		Meta.WaitFor(game, () => game.Popups(PopupType.BossReward).Length == 1, 20f);
		// Three more seconds show the game held in Result while the reward popup stays open.
		game.Host.Wait(3f);
		Assert.Equal(GameState.Result, game.State);
		Close(game, PopupType.BossReward, "BossReward");
		Meta.WaitFor(game, () => game.State == GameState.HangarMain, 3f);
		Assert.NotNull(game.Host.FindActive("Hangar(Clone)/Buttons/Play"));
	}

	[Fact]
	public void TheSettingsTogglesShowTheirValueAndMuteTheMusicAtOnce() {
		using var game = GameSession.PastTutorial();
		AudioSource music = Meta.Source(game.Contexts.sound.soundMusicEntity);
		game.Tap("Buttons/Settings");
		// All four toggles start On, with no Off object showing.
		foreach (string toggle in new[] { "Sounds", "Music", "Vibration", "Notification" }) {
			Assert.NotNull(game.Host.FindActive($"Settings(Clone)/{toggle}/On"));
			Assert.Null(game.Host.FindActive($"Settings(Clone)/{toggle}/Off"));
		}
		// The Music tap changes only music: the source mutes at once and sounds stay selected.
		game.Tap("Settings(Clone)/Music");
		Assert.False(game.Contexts.meta.music.isSelected);
		Assert.True(music.mute);
		Assert.NotNull(game.Host.FindActive("Settings(Clone)/Music/Off"));
		Assert.True(game.Contexts.meta.sounds.isSelected);

		// The popup comes back from the pool bound again: its toggles show the values and flip them back.
		game.Tap("Settings(Clone)/Close");
		game.Tap("Buttons/Settings");
		Assert.NotNull(game.Host.FindActive("Settings(Clone)/Music/Off"));
		game.Tap("Settings(Clone)/Music");
		Assert.False(music.mute);
		Assert.NotNull(game.Host.FindActive("Settings(Clone)/Music/On"));
		game.Tap("Settings(Clone)/Sounds");
		Assert.False(game.Contexts.meta.sounds.isSelected);
		Assert.True(game.Contexts.meta.music.isSelected && !music.mute);
	}

	[Fact]
	public void TheRatePopupComesBackInTheHangarAtTheSetFirstPlacesOnly() {
		using var game = GameSession.PastTutorial();
		RateData rate = Data.RateData;
		// Wins below firstPlaceRaceCountForFirstShow show no popup; with a first show of 3, wins 1
		// and 2 pass quietly and win 3 opens it.
		for (int won = 1; won < rate.firstPlaceRaceCountForFirstShow; won++) {
			DefaultRace(game, true);
			Assert.Empty(game.Popups(PopupType.RateUs));
		}
		DefaultRace(game, true);
		Assert.Equal(rate.firstPlaceRaceCountForFirstShow, game.Contexts.stats.firstPlaceRaceCountEntity.integer.value);
		Assert.NotNull(game.Host.FindActive("RateUs(Clone)/Rate"));
		Close(game, PopupType.RateUs, "RateUs");

		DefaultRace(game, false); // a lost race keeps the count where the popup showed
		Assert.Empty(game.Popups(PopupType.RateUs));
		// After the first show it takes firstPlaceRaceCountForShow more wins, and only the last
		// one brings the popup back.
		for (int won = 1; won < rate.firstPlaceRaceCountForShow; won++) {
			DefaultRace(game, true);
			Assert.Empty(game.Popups(PopupType.RateUs));
		}
		DefaultRace(game, true);
		Assert.Single(game.Popups(PopupType.RateUs));
	}
}
