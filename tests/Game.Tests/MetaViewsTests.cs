/*
 * These tests check the views behind the mode-select popup and the hangar buttons, using the text
 * and objects those views leave active. AtRank seeds both the current rank and the highest rank
 * and restarts, because mode locks and the clans lock read saved values at start. Boss level and
 * chest, league rewards, clans unlock and tutorial-hidden buttons are each checked before and
 * after the state that changes them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The meta views' behaviours on their prefabs: the mode lock by rank, the boss level and chest, the race
// mode's league rewards, the clans button and the tutorial's hidden buttons.
public class MetaViewsTests {
	// A game past the tutorial whose saved rank (and highest rank) are the given ones.
	static GameSession AtRank(int rank, int maxRank = 0) {
		// maxRank defaults to 0, so the highest rank does not hold a mode open unless a test
		// passes one.
		var game = GameSession.PastTutorial();
		PlayerPrefs.SetInt("K_RANK", rank);
		PlayerPrefs.SetInt("K_MAX_ACHIEVED_RANK", maxRank);
		game.Restart();
		return game;
	}

	/// <summary>
	/// Calls GetComponent on the found object, so a path that is not active throws instead of
	/// returning null.
	/// </summary>
	static string Text(GameSession game, string path) => game.Host.FindActive(path).GetComponent<TMPro.TMP_Text>().text;

	[Fact]
	public void AModeOpensAtTheRankOfItsLeagueLinkAndStaysOpen() {
		using var game = AtRank(0);
		game.Tap("Buttons/Play");
		// At rank 0 both modes show their lock label, and neither has a Play button.
		Assert.Equal("达到 5", Text(game, "Pursuit(Clone)/Locked/Label"));
		Assert.Equal("达到 10", Text(game, "Boss(Clone)/Locked/Label"));
		Assert.Null(game.Host.FindActive("Pursuit(Clone)/Play"));
		Assert.Null(game.Host.FindActive("Boss(Clone)/Play"));

		game.Restart();
		PlayerPrefs.SetInt("K_RANK", 5);
		game.Restart();
		game.Tap("Buttons/Play");
		Assert.Null(game.Host.FindActive("Pursuit(Clone)/Locked"));
		// Rank 5 opens Pursuit while Boss stays locked.
		Assert.NotNull(game.Host.FindActive("Boss(Clone)/Locked"));
		game.Tap("Pursuit(Clone)/Play");
		Assert.Equal(GameMode.Pursuit, game.Contexts.game.activeGameMode.value);

		// A rank lost after the link was reached keeps the mode open.
		game.Restart();
		PlayerPrefs.SetInt("K_RANK", 3);
		// The current rank of 3 is below Boss's threshold, but the highest rank of 12 keeps Boss
		// open.
		PlayerPrefs.SetInt("K_MAX_ACHIEVED_RANK", 12);
		game.Restart();
		game.Tap("Buttons/Play");
		Assert.Null(game.Host.FindActive("Boss(Clone)/Locked"));
		Assert.NotNull(game.Host.FindActive("Boss(Clone)/Play"));
	}

	[Fact]
	public void ABeatenBossOffersItsChestOnceAndTheModeShowsTheBossLevel() {
		using var game = AtRank(10);
		game.Tap("Buttons/Play");
		Assert.Equal("头目 lvl 1", Text(game, "Boss(Clone)/Level"));
		Assert.Null(game.Host.FindActive("Boss(Clone)/Offer/Reward"));
		game.Tap("Default(Clone)/Close");

		// The level is raised directly. The popup then shows the reward offer and hides the
		// default one.
		Data.Bot.CurrentBossLevel = 2; // as a won boss race leaves it
		game.Tap("Buttons/Play");
		Assert.Equal("头目 lvl 2", Text(game, "Boss(Clone)/Level"));
		Assert.Null(game.Host.FindActive("Boss(Clone)/Offer/Default"));
		// Claiming closes the popup and saves one chest from the boss chest giver. After a restart
		// the offer is gone and there is still exactly one chest.
		game.Tap("Boss(Clone)/Offer/Reward/Claim");
		Assert.Empty(game.Popups(PopupType.ModeSelect));
		ChestSerialized chest = Services.sharedInstance.ChestsService.SavedChests.Single();
		Assert.Equal(Data.Bot.bossChestGiverId, chest.idChestGiver);

		game.Restart();
		game.Tap("Buttons/Play");
		Assert.Null(game.Host.FindActive("Boss(Clone)/Offer/Reward"));
		Assert.NotNull(game.Host.FindActive("Boss(Clone)/Offer/Default"));
		Assert.Single(Services.sharedInstance.ChestsService.SavedChests);
	}

	[Fact]
	public void TheRaceModeLeadsToTheLeagueWhileReachedRewardsAreUnseen() {
		using var game = AtRank(30);
		game.Tap("Buttons/Play");
		// While reached rewards are unseen, Rewards shows instead of League, and tapping it
		// switches to the League state.
		Assert.Null(game.Host.FindActive("Default(Clone)/League"));
		game.Tap("Default(Clone)/Rewards");
		game.Host.Wait(0.5f);
		Assert.Equal(GameState.League, game.State);
		Assert.Empty(game.Popups(PopupType.ModeSelect));

		game.Tap("League(Clone)/Buttons/Main");
		game.Host.Wait(0.5f);
		game.Tap("Buttons/Play");
		// Once the league has been visited, Rewards is gone and the league number shows.
		Assert.Null(game.Host.FindActive("Default(Clone)/Rewards"));
		Assert.Equal("II", Text(game, "Default(Clone)/League/Value")); // rank 30 is in the second league
	}

	[Fact]
	public void TheClansButtonStaysLockedUntilItsLeagueRewardIsClaimed() {
		using var game = AtRank(60, 60);
		// Reaching rank 60 is not enough: the button stays inactive and not interactable until
		// LEAGUE_REWARD_50 is set.
		Assert.Equal("等级 II 解锁", Text(game, "Buttons/Clans/Inactive/Label"));
		Assert.Null(game.Host.FindActive("Buttons/Clans/Active"));
		Assert.False(game.Host.FindActive("Buttons/Clans").GetComponent<UnityEngine.UI.Button>().IsInteractable());

		PlayerPrefs.SetInt("LEAGUE_REWARD_50", 1); // the Clans link's reward, claimed
		game.Restart();
		Assert.NotNull(game.Host.FindActive("Buttons/Clans/Active"));
		Assert.Null(game.Host.FindActive("Buttons/Clans/Inactive"));
		Assert.True(game.Host.FindActive("Buttons/Clans").GetComponent<UnityEngine.UI.Button>().IsInteractable());
	}

	/// <summary>
	/// A hidden button must be absent exactly while a tutorial runs, and a shown one must always be
	/// present.
	/// </summary>
	static readonly string[] HiddenInTutorial = { "Cards", "League", "Shop", "Collection", "Clans", "Settings" };
	static readonly string[] ShownInTutorial = { "Play", "Main", "Cars", "Dusting" };

	static void AssertButtons(GameSession game, bool tutorial) {
		foreach (string button in HiddenInTutorial) Assert.Equal(tutorial, game.Host.FindActive("Hangar(Clone)/Buttons/" + button) == null);
		foreach (string button in ShownInTutorial) Assert.NotNull(game.Host.FindActive("Hangar(Clone)/Buttons/" + button));
	}

	[Fact]
	public void ATutorialHidesTheHangarButtonsItDoesNotLeadThrough() {
		using var game = new GameSession();
		AssertButtons(game, true);

		// Past the first race, with one car more than the garage holds: Play opens the locked popup and its tutorial.
		var spares = new[] { CarType.Hummer, CarType.Beetle, CarType.MonsterTruck, CarType.Hummer, CarType.Beetle };
		Data.Shells.Storage.AddShells(spares.Select((car, i) =>
			new Shell(car, RarityType.Common, 1, new List<CardType> { CardType.Mine }) { id = "spare_" + i }).ToArray());
		PlayerPrefs.SetInt("K_TUTORIAL_INDEX", 1);
		game.Restart();
		AssertButtons(game, false);
		game.Tap("Buttons/Play");
		game.Host.Wait(0.5f);
		Assert.True(game.Contexts.game.hasTutorial);
		AssertButtons(game, true);
		// Taps Continue at most three times and stops as soon as the tutorial ends. The assert
		// after it fails if the tutorial is still running.
		for (int i = 0; i < 3 && game.Contexts.game.hasTutorial; i++) {
			game.Tap("Announcer(Clone)/Continue");
			game.Host.Wait(0.5f);
		}
		Assert.False(game.Contexts.game.hasTutorial);
		AssertButtons(game, false);
	}
}
